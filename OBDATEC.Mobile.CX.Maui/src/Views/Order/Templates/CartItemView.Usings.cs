using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

public partial class CartItemView : ContentView
{
}
