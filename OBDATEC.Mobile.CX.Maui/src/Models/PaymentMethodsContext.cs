/*
 * Context for payment method screens: route, order total, selected method, flow type and add/edit
 * type. The boolean properties all derive from FlowType, so setting FlowType alone is enough.
 */
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class PaymentMethodsContext
{
    public string Route { get; set; }
    public object RouteContext { get; set; }
    public OrderTotal OrderTotal { get; set; }
    public PaymentMethodViewModel PaymentMethod { get; set; }
    public PaymentMethodsFlowType FlowType { get; set; }
    public AddPaymentMethodType AddEditType { get; set; }

    public bool ForOrderCheckout => FlowType == PaymentMethodsFlowType.OrderCheckout;
    public bool ForGiftCardCheckout => FlowType == PaymentMethodsFlowType.GiftCardCheckout;
    public bool FirstTimeAddForOrder => FlowType == PaymentMethodsFlowType.FirstTimeAddForOrder;
    public bool FirstTimeAddForGiftCard => FlowType == PaymentMethodsFlowType.FirstTimeAddForGiftCard;
    /// <summary>
    /// Both combined flags check two flow types, e.g. FlowType FirstTimeAddForGiftCard makes
    /// ForFirstTimeAdd true and ForCheckout false.
    /// </summary>
    public bool ForCheckout => ForOrderCheckout || ForGiftCardCheckout;
    public bool ForFirstTimeAdd => FirstTimeAddForOrder || FirstTimeAddForGiftCard;
}
