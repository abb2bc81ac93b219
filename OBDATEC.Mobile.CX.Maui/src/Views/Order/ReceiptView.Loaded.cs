using OBDATEC.Mobile.CX.Maui.Helpers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using CommunityToolkit.Mvvm.Messaging;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class ReceiptView : BaseContentPage
{
    /// <summary>
    /// Code-behind only builds the page; receipt data and actions come from the bound view model.
    /// </summary>
    public ReceiptView()
    {
        // Builds the page's content (in C#: ReceiptView.Content.cs); must run before the page is used.
        InitializeComponent();

        Loaded += ReceiptView_Loaded;
    }

    void ReceiptView_Loaded(object? sender, EventArgs e)
    {
        // Refresh is requested via the messenger on every Loaded event, so whatever receives
        // ListViewModelMessage reloads the list each time the page loads.
        WeakReferenceMessenger.Default.Send(new ListViewModelMessage(UseRefreshing: true));
    }
}
