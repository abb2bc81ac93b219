/*
 * Contract that returns a sequence of payment method view models.
 */
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core
{
    public interface IPaymentMethodsProvider
    {
        IEnumerable<PaymentMethodViewModel> Get();
    }
}
