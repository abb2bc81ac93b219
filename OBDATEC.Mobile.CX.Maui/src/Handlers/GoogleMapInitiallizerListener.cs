/*
 * Forwards Android's map-ready callback as a .NET MapReady event carrying the GoogleMap; nothing
 * happens without subscribers.
 */
using System;
using Android.Gms.Maps;
using Android.Runtime;

namespace OBDATEC.Mobile.CX.Maui.Handlers
{
    public class GoogleMapInitiallizerListener : Java.Lang.Object, IOnMapReadyCallback
    {
        public event EventHandler<GoogleMap> MapReady;

        public void OnMapReady(GoogleMap googleMap)
        {
            MapReady?.Invoke(this, googleMap);
        }
    }
}
