/*
 * Shows a pickup-location list with a search bar and exposes a map, and reacts when a location is
 * selected. this_Loaded subscribes to LocationSelectedMessage with a handler that hides the search
 * keyboard on Android and scrolls the list to its first item on iOS. this_Unloaded hides the
 * keyboard on iOS and removes that subscription.
 */
using Maui.FixesAndWorkarounds;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.Views.Location;

public partial class PickupLocationView : ContentView
{
    private readonly IDeviceInfoProvider deviceInfoProvider;

    private readonly IMessengerProvider messengerProvider;

    /// <summary>
    /// Gives outside code access to the map control declared in the view's markup.
    /// </summary>
    public Controls.ExtendedMap MapControl => map;

    public PickupLocationView()
	{
		InitializeComponent();

        // Both providers come from the static ServicesProvider, which lets the view keep a
        // parameterless constructor.
        this.deviceInfoProvider = ServicesProvider.GetProvider<IDeviceInfoProvider>();
        this.messengerProvider = ServicesProvider.GetProvider<IMessengerProvider>();
    }
    
    private void this_Unloaded(object sender, EventArgs e)
    {
        if (this.deviceInfoProvider.IsIOS)
        {
            this.SearchBar?.InputView?.HideKeyboard();
        }

        // Removes the subscription made in this_Loaded, keyed on this view instance, so the
        // handler stops running once the view is unloaded.
        this.messengerProvider.Unsubscribe<LocationSelectedMessage>(this);
    }

    private void this_Loaded(object sender, EventArgs e)
    {
        this.messengerProvider.Subscribe<LocationSelectedMessage>(this, (_, args) =>
        {
            if (this.deviceInfoProvider.IsAndroid)
            {
                this.SearchBar?.InputView?.HideKeyboard();
            }

            // The cast yields null if ItemsSource is unset or holds another type, and the null
            // check below then skips the scroll.
            var items = this.mainListView.ItemsSource as IEnumerable<PickupLocationCardViewModel>;

            // Need to scroll to the top of the IOS ListView after authenticating from the location Selected message
            if (this.deviceInfoProvider.IsIOS && items?.Any() == true)
            {
                // Scrolls to the first item with animation and places it at the top of the list.
                this.mainListView.ScrollTo(items.ElementAt(0), ScrollToPosition.Start, true);
            }
        });
    }
}
