using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Maps;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Helpers;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Location;

public partial class LocationDetailsView : BaseContentPage
{
    #region Fields

    private readonly IMessengerProvider messengerProvider;

    #endregion

    #region Constructor

    public LocationDetailsView(LocationDetailsViewModel viewModel, IMessengerProvider messengerProvider)
    {
        InitializeComponent();

        this.messengerProvider = messengerProvider;

        BindingContext = viewModel;
    }

    #endregion

    #region Private

    /// <summary>
    /// Runs as an async void handler on the map's Loaded event, so an exception thrown after the
    /// await is not returned to any caller.
    /// </summary>
    private async void Map_Loaded(object sender, EventArgs e)
    {
        await Task.Delay(1);

        // Centres 0.013 degrees latitude north of the stored position, so the store appears south
        // of the map's centre; the stored position (the store's pin) is left where it is.
        var center = new Microsoft.Maui.Devices.Sensors.Location(map.MapLocation.Position.Latitude + 0.013, map.MapLocation.Position.Longitude);

        // MilesRadius is read as miles.
        map.MoveToRegion(MapSpan.FromCenterAndRadius(center, Distance.FromMiles(map.MapLocation.MilesRadius)));
    }

    #endregion
}
