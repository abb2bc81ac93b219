/*
 * Pairs a header with its payment method rows; the base List copies the passed rows, so later
 * changes to that list are not seen.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Templates;

public class MyPaymentMethodsGroupItemViewModel : List<MyPaymentMethodsItemViewModel> {
    public string Header { get; set; }

    public MyPaymentMethodsGroupItemViewModel(string header, List<MyPaymentMethodsItemViewModel> myPaymentMethodsItemViewModels) : base(
        myPaymentMethodsItemViewModels) {
        Header = header;
    }
}
