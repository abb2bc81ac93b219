namespace OBDATEC.Mobile.CX.Maui.Views.Location;

/// <summary>
/// The delivery side of LocationView; its BindingContext is the page's DeliveryModeViewModel.
/// </summary>
public partial class DeliveryLocationView : ContentView
{
    public DeliveryLocationView()
    {
        InitializeComponent();
    }
}
