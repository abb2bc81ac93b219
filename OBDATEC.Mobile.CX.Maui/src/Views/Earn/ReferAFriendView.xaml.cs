/*
 * Sends an AppReturnedToForegroundMessage when the window hosting this page is reactivated after a
 * deactivation. Loading subscribes to Deactivated, each deactivation arms a one-time Activated
 * handler, that handler disarms itself and sends the message, and unloading drops the Deactivated
 * subscription.
 */
using TinyInsights;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class ReferAFriendView : BaseContentPage
{
    private readonly IMessengerProvider messengerProvider;

    /// <summary>
    /// Set while the Activated handler is attached, so repeated deactivations before a reactivation
    /// attach it only once and one return sends one message.
    /// </summary>
    private bool didSubscribeToWindowActivated;

    public ReferAFriendView(ReferAFriendViewModel referAFriendViewModel,
                            IMessengerProvider messengerProvider)
    {
        InitializeComponent();
        this.messengerProvider = messengerProvider;
        BindingContext = referAFriendViewModel;
    }

    private void BaseContentPage_Loaded(object sender, EventArgs e)
    {
        if (Window is not null)
        {
            Window.Deactivated += Window_Deactivated;
        }
    }

    private void Window_Deactivated(object sender, EventArgs e)
    {
        if (Window is not null
            && !didSubscribeToWindowActivated)
        {
            didSubscribeToWindowActivated = true;
            Window.Activated += Window_Activated;
        }
    }

    private void Window_Activated(object sender, EventArgs e)
    {
        if (Window is not null)
        {
            // Detaching here means only an activation that follows a deactivation triggers the
            // message.
            Window.Activated -= Window_Activated;
        }
        didSubscribeToWindowActivated = false;
        messengerProvider.Send(new AppReturnedToForegroundMessage());
    }

    private void BaseContentPage_Unloaded(object sender, EventArgs e)
    {
        if (Window is not null)
        {
            Window.Deactivated -= Window_Deactivated;
        }
    }
}
