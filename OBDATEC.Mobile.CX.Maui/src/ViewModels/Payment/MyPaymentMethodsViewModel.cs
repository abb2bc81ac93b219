/*
 * Builds and drives a grouped list of the user's payment methods, and its contents and behaviour
 * depend on the flow type read from a PaymentMethodsContext navigation parameter.
 * ApplyQueryAttributes sets the context and the flow flags. InitializeAsync and LoadDataAsync then
 * read them. InitializeAsync loads through cacheStateService, which calls LoadDataAsync once from
 * cache and once from the server. Row taps go through SelectedPaymentMethodItem into SelectedItem
 * and SelectedPaymentMethodAsync, which either marks a checkout choice, sets the server default in
 * the manage flow, or opens an add screen. SetPaymentMethodAsync then writes the choice to
 * ShoppingCart or giftShoppingCart and navigates on, with SecurityContext.AvailablePaymentMethods
 * as the shared list.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Common;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Templates;
using System.Collections.ObjectModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

public partial class MyPaymentMethodsViewModel : BaseViewModel, IMyPaymentMethodsItemViewCommands
{
    private readonly IPaymentService paymentService;
    private readonly IPaymentMethodService paymentMethodService;
    private readonly IPayPalPaymentProviderServiceManager payPalPaymentProviderService;
    private readonly ICacheStateService cacheStateService;
    private readonly IGiftShoppingCartService giftShoppingCart;
    private readonly IFacebookTrackingService facebookTrackingService;
    /// <summary>
    /// Set by ApplyQueryAttributes. LoadDataAsync, AddToPaymentMethodsList and
    /// SetPaymentMethodAsync dereference it directly, so it must be in place before they run; only
    /// EditPaymentMethodAsync creates one when it is null.
    /// </summary>
    private PaymentMethodsContext context;
    /// <summary>
    /// Starts with one placeholder group holding a single gift card text row, so the list has
    /// content before data arrives; LoadDataAsync replaces it through AddRange with true.
    /// </summary>
    private RangeObservableCollection<MyPaymentMethodsGroupItemViewModel> myPaymentMethodsGroupItems =
        new(GetDefaultPaymentMethodsGroupItems());
    /// <summary>
    /// One-shot flag: when a selection arrives while isPageLoad is true, the next
    /// SelectedPaymentMethodAsync call clears it and returns without acting on that restored
    /// selection.
    /// </summary>
    private bool setSelectedItemAtPageLoad; 
    /// <summary>
    /// True from InitializeAsync until the first server load finishes or the first selection during
    /// load consumes it.
    /// </summary>
    private bool isPageLoad;
    public RangeObservableCollection<MyPaymentMethodsGroupItemViewModel> MyPaymentMethodsGroupItems
        => myPaymentMethodsGroupItems;
    
    [ObservableProperty]
    private MyPaymentMethodsItemViewModel selectedItem;

    [ObservableProperty]
    private bool showSetPaymentMethodButton;

    [ObservableProperty]
    private bool forAdd;

    [ObservableProperty]
    private bool forGiftCardAdd;
    
    [ObservableProperty]
    private bool forOrderAdd;

    [ObservableProperty]
    private bool forOrderCheckout;

    [ObservableProperty]
    private bool forManagePayment;

    [ObservableProperty]
    private bool forGiftCardCheckout;

    public MyPaymentMethodsViewModel(IPaymentService paymentService,
        IPaymentMethodService paymentMethodService, IPayPalPaymentProviderServiceManager payPalPaymentProviderService,
        ICacheStateService cacheStateService,
        IGiftShoppingCartService giftShoppingCart, IFacebookTrackingService facebookTrackingService)
    {
        this.paymentService = paymentService;
        this.paymentMethodService = paymentMethodService;
        this.payPalPaymentProviderService = payPalPaymentProviderService;
        this.cacheStateService = cacheStateService;
        this.giftShoppingCart = giftShoppingCart;
        this.facebookTrackingService = facebookTrackingService;
        // Registers LoadDataAsync as the loader the cache service calls for both the cache pass
        // and the remote pass; it must be assigned before InitializeAsync starts loading.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    #region RelayCommands
    [RelayCommand]
    async Task SelectedPaymentMethodAsync()
    {
        // Swallows exactly one call, the one caused by restoring the preselected row at page load.
        if (setSelectedItemAtPageLoad)
        {
            setSelectedItemAtPageLoad = false;
            return;
        }
        if(SelectedItem == null)
        {
            return;
        }
        // For an expired card the model's IsSelected is cleared and a dialog is shown; a confirmed
        // or null dialog result drops the selection and stops, any other result carries on with
        // the expired card.
        if (SelectedItem.PaymentMethod.IsExpired)
        {
            SelectedItem.PaymentMethod.IsSelected = false;
            if (await GetExpiredCardConfirmationAsync())
            {
                SelectedItem = null;
                return;
            }
        }
        try
        {
            // Waits for the background server load, so the rows and AvailablePaymentMethods
            // reflect server data before anything is changed.
            await cacheStateService.WaitForRemoteAsync();
            // In checkout, tapping a radio row only marks it; the choice is committed to the cart
            // later by SetPaymentMethodAsync.
            if (context.ForCheckout && SelectedItem.ShowRadioButton)
            {
                SelectedItem.IsSelected = true;
                return;
            }
            if (ForManagePayment && SelectedItem.ShowRadioButton)
            {
                // In the manage flow the first group is the one LoadDataAsync fills with the
                // user's methods, so this clears every visible default badge before one is set
                // again.
                foreach (var myPaymentMethodsItem in myPaymentMethodsGroupItems.FirstOrDefault())
                {
                    myPaymentMethodsItem.IsDefault = false;
                }
                // map radio selection to paymentmethods object (and enusre one is selected
                // so just deal with single collection
                var selectedPaymentMethod = SelectedItem.PaymentMethod;

                // Single loop: mark exactly one default, clear all others
                foreach (var pm in SecurityContext.AvailablePaymentMethods)
                {
                    // A match needs both Id and Type to be equal, so this loop leaves at most one
                    // entry as default.
                    if (pm.Id == selectedPaymentMethod.Id && pm.Type == selectedPaymentMethod.Type)
                    {
                        // This is the one to make default
                        pm.IsDefault = true;
                    }
                    else
                    {
                        // Clear others
                        pm.IsDefault = false;
                    }
                }
                
                // Only token-sale types send their Id as the token; other types send a null token
                // and are identified by payment type alone.
                var request = new PaymentTypeRequest
                {
                    PaymentType = selectedPaymentMethod.Type.GetPaymentMethod(),
                    Token = selectedPaymentMethod.Type.GetPaymentType() == PaymentType.TOKENSALE
                        ? selectedPaymentMethod.Id
                        : null
                };
                // If this call throws, control goes to the catch block and the row flags below are
                // not set.
                await paymentService.SetDefaultPaymentMethodAsync(request);
                
                SelectedItem.IsSelected = true;
                SelectedItem.IsDefault = true;
                return;
            }
            // Rows without a radio button are the add rows built by AddPaymentMethodSection.
            if(!SelectedItem.ShowRadioButton)
            {
                // When the service reports that no more methods may be added, an alert is shown
                // and the tap is undone instead of navigating.
                if (!paymentMethodService.CanAddPaymentMethod)
                {
                    await Dialog.ShowAlertAsync(new List<IDialogItem>
                    {
                        new DialogButtonItem
                        {
                            Title = AppStrings.OkGotIt
                        }
                    }, AppStrings.UnableToSavePaymentMethodHeading, AppStrings.UnableToSavePaymentMethodMessage, true, true);
                    SelectedItem = null;
                    return;
                }
                if (SelectedItem.PaymentMethod.Type == PaymentMethodType.GenericCreditDebitCard)
                {
                    context.AddEditType = AddPaymentMethodType.Add;
                    await Navigation.NavigateToAsync(nameof(AddPaymentMethodViewModel), context, true);
                }
                else if (SelectedItem.PaymentMethod.Type.IsPayPalPaymentType())
                {
                    context.AddEditType = AddPaymentMethodType.Add;
                    context.PaymentMethod = SelectedItem.PaymentMethod;
                    await Navigation.NavigateToAsync(nameof(AddThirdPartyPaymentMethodViewModel), context, true);
                }
            }
            // Clearing SelectedItem after handling an add row keeps that row from staying
            // selected.
            SelectedItem = null;
        }
        catch(Exception exception)
        {
            SelectedItem = null;
            await ExceptionHandler.HandleExceptionAsync(exception, nameof(MyPaymentMethodsViewModel));
        }
    }

    [RelayCommand]
    private async Task EditPaymentMethodAsync(MyPaymentMethodsItemViewModel myPaymentMethodsItemViewModel)
    {
        await cacheStateService.WaitForRemoteAsync();
        // The context may be null when the page was opened without a query parameter, so a fresh
        // one is created.
        context = context == null ? new() : context;
        context.AddEditType = AddPaymentMethodType.Edit;
        context.PaymentMethod = myPaymentMethodsItemViewModel.PaymentMethod;
        // ToNavigate picks the edit page from the method type, for example a gift card goes to
        // LoadFundsViewModel.
        await Navigation.NavigateToAsync(ToNavigate(context.PaymentMethod.Type), context, true);
    }

    [RelayCommand]
    private async Task SetPaymentMethodAsync()
    {
        await cacheStateService.WaitForRemoteAsync();
        if (SelectedItem == null)
        {
            // Nothing was tapped, but a row in the first group may already be marked from the cart
            // selection; then the cart already holds it and the page just pops, otherwise it does
            // nothing.
            if (MyPaymentMethodsGroupItems?.FirstOrDefault()?.FirstOrDefault(x => x.IsSelected) != null)
            {
                await Navigation.PopAsync();
            }
            return;
        }
        if (ForOrderCheckout)
        {
            ShoppingCart.PaymentMethod = SelectedItem.PaymentMethod;
        }
        if (ForGiftCardCheckout)
        {
            giftShoppingCart.SelectedPaymentMethod = SelectedItem.PaymentMethod;
        }
        facebookTrackingService.LogPaymentInfoAddedEvent(true);
        // With a route and a route context, navigation passes that context; with only a route, it
        // passes null and an extra true flag; with neither, it goes back.
        if (!string.IsNullOrEmpty(context.Route) && context.RouteContext != null)
        {
            await Navigation.NavigateToAsync(context.Route, context.RouteContext, true);
        }
        else if (!string.IsNullOrEmpty(context.Route))
        {
            await Navigation.NavigateToAsync(context.Route, null, true, true);
        }
        else
        {
            await Navigation.PopAsync();
        }
    }

    [RelayCommand]
    public void SelectedPaymentMethodItem(MyPaymentMethodsItemViewModel myPaymentMethodsItemViewModel)
    {
        // Deselection events are ignored; only the row becoming selected counts.
        if (!myPaymentMethodsItemViewModel.IsSelected)
        {
            return;
        }

        // A row with the same Type and Text as the current selection is treated as unchanged,
        // which is the same match GetSelectedPaymentMethod uses.
        if (SelectedItem?.PaymentMethod?.Type.Equals(myPaymentMethodsItemViewModel?.PaymentMethod?.Type) == true)
        {
            if (SelectedItem?.PaymentMethod?.Text == myPaymentMethodsItemViewModel?.PaymentMethod?.Text)
            {
                return;
            }
        }
        // Copies isPageLoad into the one-shot flag and then consumes it, so only the first
        // selection during load is skipped.
        setSelectedItemAtPageLoad = isPageLoad;
        if (isPageLoad)
        {
            isPageLoad = false;
        }
        SelectedItem = myPaymentMethodsItemViewModel;
    }
    #endregion RelayCommands

    #region Override Methods
    public override async System.Threading.Tasks.Task InitializeAsync()
    {
        await base.InitializeAsync();
        isPageLoad = true;
        // The commit button is only shown in the two checkout flows.
        ShowSetPaymentMethodButton = ForOrderCheckout || ForGiftCardCheckout;

        // Cached data is shown first; the remote load then runs in the background and calls
        // LoadDataAsync with false.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    public override async System.Threading.Tasks.Task DisappearAsync()
    {
        await base.DisappearAsync();
        // Resets the cache service when the page goes away, so its state does not carry over to
        // the next visit.
        cacheStateService.Reset();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Each flag is an equality test on FlowType, so exactly one of them is true for a known
        // flow, for example OrderCheckout sets only ForOrderCheckout; the query is cleared
        // afterwards so it is not applied again.
        if(query != null && query.TryGetValue(nameof(PaymentMethodsContext), out var value))
        {
            context = value as PaymentMethodsContext;
            ForAdd = context.FlowType == PaymentMethodsFlowType.Add;
            ForGiftCardAdd = context.FlowType == PaymentMethodsFlowType.FirstTimeAddForGiftCard;
            ForOrderAdd = context.FlowType == PaymentMethodsFlowType.FirstTimeAddForOrder;
            ForOrderCheckout = context.FlowType == PaymentMethodsFlowType.OrderCheckout;
            ForManagePayment = context.FlowType == PaymentMethodsFlowType.ManagePayment;
            ForGiftCardCheckout = context.FlowType == PaymentMethodsFlowType.GiftCardCheckout;
            query.Clear();
        }
    }
    #endregion Override Methods

    #region Methods        
    private static IEnumerable<MyPaymentMethodsGroupItemViewModel> GetDefaultPaymentMethodsGroupItems()
    {
        return new List<MyPaymentMethodsGroupItemViewModel>
        {
            new(AppStrings.MyPaymentMethodText, new List<MyPaymentMethodsItemViewModel>
            {
                new()
                {
                    Text = AppStrings.GiftCardText
                }
            })
        };
    }

    /// <summary>
    /// On the cache pass it reuses SecurityContext.AvailablePaymentMethods. On the remote pass it
    /// loads for the order total, or zero without one, and stores the result back into
    /// SecurityContext for later passes and for the default loop in SelectedPaymentMethodAsync.
    /// </summary>
    private async System.Threading.Tasks.Task LoadDataAsync(bool fromCache)
    {
        List<MyPaymentMethodsGroupItemViewModel> myPaymentMethodsGroupItemList = new();
        List<MyPaymentMethodsItemViewModel> myPaymentMethodsItemViewModelList = new();

        List<PaymentMethodViewModel> paymentMethods;

        if (fromCache)
        {
            paymentMethods = SecurityContext.AvailablePaymentMethods;
        }
        else
        {
            await paymentMethodService.LoadPaymentDetailAsync(context.OrderTotal?.Total ?? decimal.Zero);
            paymentMethods = paymentMethodService.ReadyPaymentMethods;
            SecurityContext.AvailablePaymentMethods = paymentMethods;
        }
        
        // A null list leaves whatever rows are already shown.
        if(paymentMethods == null)
        {
            return;
        }
        // Add flows show only the add section, with no existing methods.
        if (ForAdd || ForGiftCardAdd || ForOrderAdd)
        {
            AddPaymentMethodSection(AppStrings.SelectPaymentTypeText, myPaymentMethodsGroupItemList, paymentMethods);

            MyPaymentMethodsGroupItems.AddRange(myPaymentMethodsGroupItemList, true);
            return;
        }

        List<PaymentMethodViewModel> myPaymentMethods = [];
        List<PaymentMethodViewModel> setPaymentMethods = [];

        // Gift cards are added straight away, editable methods are collected next, and
        // non-editable ones last; for example Visa (editable), a gift card and Paze (non-editable)
        // in order checkout come out as gift card, Visa, Paze.
        foreach(var paymentMethod in paymentMethods)
        {
            if(paymentMethod.Type == PaymentMethodType.OblenoGiftCard)
            {
                // The gift card is not offered as a way to pay for gift card purchases.
                if (!ForGiftCardCheckout)
                {
                    AddToPaymentMethodsList(myPaymentMethodsItemViewModelList, paymentMethod);
                }
            }
            else if (paymentMethod.IsEditable)
            {
                // PayPal types are left out only in gift card checkout.
                if (!ForGiftCardCheckout || !paymentMethod.Type.IsPayPalPaymentType())
                {
                    myPaymentMethods.Add(paymentMethod);
                }
                
            }
            else
            {
                // Paze is left out in gift card checkout and in the manage flow, and kept
                // everywhere else.
                if(!(ForGiftCardCheckout || ForManagePayment) || !paymentMethod.Type.IsPazePaymentType())
                {
                    setPaymentMethods.Add(paymentMethod);
                }
            }
        }

        foreach (var myPaymentMethod in myPaymentMethods)
        {
            AddToPaymentMethodsList(myPaymentMethodsItemViewModelList, myPaymentMethod);
        }
        
        foreach(var setPaymentMethod in setPaymentMethods)
        {
            AddToPaymentMethodsList(myPaymentMethodsItemViewModelList, setPaymentMethod);
        }
        // The first group always exists in these flows, even if it has no rows, and the add
        // section is appended after it.
        string sectionHeader = ForManagePayment ? AppStrings.MyPaymentMethodText : AppStrings.SetPaymentMethodText;
        myPaymentMethodsGroupItemList.Add(new MyPaymentMethodsGroupItemViewModel(sectionHeader, myPaymentMethodsItemViewModelList));
        AddPaymentMethodSection(AppStrings.AddPaymentMethodText, myPaymentMethodsGroupItemList, paymentMethods);
        
        //Clear the client options PaymentMethods Collection, and add the new list
        MyPaymentMethodsGroupItems.AddRange(myPaymentMethodsGroupItemList, true);

        // isPageLoad is cleared only after the server pass, so a cache pass alone keeps the
        // restored selection from acting.
        if (!fromCache)
        {
            isPageLoad = false;
        }
    }

    /// <summary>
    /// The generic card row is always present; a PayPal row is added only when no PayPalBraintree
    /// method exists yet, the flow is not gift-card related, and AppSettings.AddPayPalEnabled is
    /// on.
    /// </summary>
    private void AddPaymentMethodSection(string sectionHeader, List<MyPaymentMethodsGroupItemViewModel> myPaymentMethodsGroupItemList, List<PaymentMethodViewModel> paymentMethodViewModels)
    {
        var myPaymentMethodsItemViewModelList = new List<MyPaymentMethodsItemViewModel>
        {
            new()
            {
                PaymentMethod = new PaymentMethodViewModel
                {
                    Type = PaymentMethodType.GenericCreditDebitCard,
                },
                IconImage = "ic_card_generic",
                Text = PaymentMethodType.GenericCreditDebitCard.GetFriendlyName(),
                ShowRadioButton = false,
                ShowRightArrow = true
            }
        };

        if (!paymentMethodViewModels.Any(pmvm => pmvm.Type == PaymentMethodType.PayPalBraintree) && !ForGiftCardCheckout && !ForGiftCardAdd && AppSettings.AddPayPalEnabled)
        {
            myPaymentMethodsItemViewModelList.Add(new()
            {
                PaymentMethod = new PaymentMethodViewModel
                {
                    Type = PaymentMethodType.PayPalBraintree,
                },
                IconImage = "ic_card_paypal",
                Text = PaymentMethodType.PayPalBraintree.GetFriendlyName(),
                ShowRadioButton = false,
                ShowRightArrow = true
            });
        }

        myPaymentMethodsGroupItemList.Add(new MyPaymentMethodsGroupItemViewModel(sectionHeader, myPaymentMethodsItemViewModelList));
    }

    private void AddToPaymentMethodsList(List<MyPaymentMethodsItemViewModel> list, PaymentMethodViewModel paymentMethod)
    {
        // Text falls back to DisplayType when empty, and IsDefault is forced off in checkout, so
        // checkout lists show no default badge.
        list.Add(new()
        {
            PaymentMethod = paymentMethod,
            Text = paymentMethod.Text ?? paymentMethod.DisplayType,
            IconImage = paymentMethod.PaymentTypeImage + ".png",
            IsSelected = GetSelectedPaymentMethod(paymentMethod),
            IsEditable = paymentMethod.IsEditable,
            ShowEditButton = paymentMethod.IsEditable,
            ShowRadioButton = true,
            IsDefault = !context.ForCheckout && paymentMethod.IsDefault
        });
    }

    private bool GetSelectedPaymentMethod(PaymentMethodViewModel paymentMethod)
    {
        // In the manage flow the selected row is the default one; in other flows it is the cart's
        // method, matched by Type and Text, and with no cart method no row matches.
        if (ForManagePayment)
        {
            return paymentMethod.IsDefault;
        }
        var selectedPaymentMethod = GetSelectedPaymentMethod();
        return paymentMethod.Type == selectedPaymentMethod?.Type && paymentMethod.Text == selectedPaymentMethod?.Text;
    }

    private PaymentMethodViewModel GetSelectedPaymentMethod()
    {
        // Gift card checkout keeps its choice in the gift cart; every other flow uses
        // ShoppingCart.
        if(ForGiftCardCheckout)
        {
            return giftShoppingCart.SelectedPaymentMethod;
        }
        return ShoppingCart.PaymentMethod;
    }

    private string ToNavigate(PaymentMethodType paymentMethodType)
    {
        // Card types, and any type not listed, use the add/edit card page; the PayPal and Venmo
        // types use the third-party page.
        string navigate = "AddPaymentMethodViewModel";
        switch (paymentMethodType)
        {
            case PaymentMethodType.Venmo:
            case PaymentMethodType.PayPal:
            case PaymentMethodType.Paypal:
            case PaymentMethodType.PayPalBraintree:
                navigate = nameof(AddThirdPartyPaymentMethodViewModel);
                break;
            case PaymentMethodType.OblenoGiftCard:
                navigate = nameof(LoadFundsViewModel);
                break;
        }
        return navigate;
    }
    #endregion Methods

    #region Bindable Properties
    private string PaymentMethodHeading => ForManagePayment ? AppStrings.ManagePaymentMethodsText : AppStrings.SelectPaymentMethodText;
    #endregion Bindable Properties
    private async Task<bool> GetExpiredCardConfirmationAsync()
    {
        var confirmationItem = await Dialog.ShowAlertAsync(new List<IDialogItem>
        {
            new DialogButtonItem
            {
                Title = AppStrings.OkGotIt,
                IsAutoDismiss = true
            }
        }, AppStrings.ThisCardExpiredTitle, AppStrings.ThisCardExpiredMessage, true, true);

        // A null dialog result counts as confirmation, so dismissing the dialog also drops the
        // expired card.
        return confirmationItem?.IsPrimary ?? true;
    }
}
