/*
 * Holds the display state of one row in a payment method list, and the toolkit generates a
 * notifying property for each field. ShowRadioButton starts true and every other flag starts
 * false. PaymentMethod links the row to its underlying method, and nothing here keeps the two in
 * sync.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Templates;

public partial class MyPaymentMethodsItemViewModel : BaseViewModel {

    [ObservableProperty]
    private string iconImage;
    [ObservableProperty]
    private string text;

    [ObservableProperty]
    private bool isSelected;

    [ObservableProperty]
    private bool isEditable;

    [ObservableProperty]
    private bool showEditButton;

    [ObservableProperty]
    private bool showRadioButton = true;

    [ObservableProperty]
    private bool showRightArrow;

    [ObservableProperty]
    private bool isDefault;

    [ObservableProperty]
    private bool isEnabled;

    public PaymentMethodViewModel PaymentMethod { get; set; }

}
