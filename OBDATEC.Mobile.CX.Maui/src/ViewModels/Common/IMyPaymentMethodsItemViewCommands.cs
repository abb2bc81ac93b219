/*
 * Contract through which a MyPaymentMethodsItemViewModel is passed back as the selected payment
 * method item.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Common;

public interface IMyPaymentMethodsItemViewCommands
{
    void SelectedPaymentMethodItem(MyPaymentMethodsItemViewModel myPaymentMethodsItemViewModel);
}
