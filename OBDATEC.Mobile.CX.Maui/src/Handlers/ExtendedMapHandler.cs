/*
 * Draws an ExtendedMap on Android with Google Maps, showing its CustomMapPins as markers and
 * tracking which pin is selected. ConnectHandler asks for the GoogleMap asynchronously; until
 * MapReady stores it in nativeMap, marker work is skipped, and awaiting code waits on
 * nativeMapInitializedTcs. Each pin is tied to its marker through the pin's MarkerId, which
 * CreateMapMarker sets from the marker Id; mapMarkers holds the live markers and subscribedPins
 * the pins whose PropertyChanged is hooked. Changes to the collection, taps on markers or the map,
 * and pin property changes are turned into icon redraws, where a selected pin gets a composed icon
 * that can show its miles.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.Maui;
using Microsoft.Maui.Maps;
using Microsoft.Maui.Maps.Handlers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public class ExtendedMapHandler : MapHandler
{
    private GoogleMap nativeMap;
    private GoogleMapInitiallizerListener mapInitializerListener;
    private List<Marker> mapMarkers;
    /// <summary>
    /// Pins hooked to Pin_PropertyChanged, kept apart from CustomMapPins so a reset can unhook pins
    /// the collection no longer holds.
    /// </summary>
    private readonly List<CustomMapPin> subscribedPins = new();

    /// <summary>
    /// Runs once per type, so the extra mappings are appended to the shared Mapper a single time
    /// rather than once per handler.
    /// </summary>
    static ExtendedMapHandler()
    {
        AddSharedPropertyMappings();
    }

    private static void AddSharedPropertyMappings()
    {
        // Every mapping callback casts the handler to ExtendedMapHandler before it touches
        // nativeMap or Control.
        Mapper.AppendToMapping(nameof(Microsoft.Maui.Maps.IMap.MapType), UpdateMapType);
        Mapper.AppendToMapping(nameof(Microsoft.Maui.Maps.IMap.IsShowingUser), UpdateIsShowingUser);
        Mapper.AppendToMapping(nameof(Microsoft.Maui.Maps.IMap.IsScrollEnabled), UpdateIsScrollEnabled);
        Mapper.AppendToMapping(nameof(Microsoft.Maui.Maps.IMap.IsZoomEnabled), UpdateIsZoomEnabled);
        Mapper.AppendToMapping(nameof(ExtendedMap.IsTrafficEnabled), UpdateTrafficEnabled);
        Mapper.AppendToMapping(nameof(ExtendedMap.MapLocation), UpdateMapPinDisplay);
    }

    protected override global::Android.Gms.Maps.MapView CreatePlatformView()
    {
        var mapView = base.CreatePlatformView();

        // Without the refresh icon, the base MapView is returned unchanged.
        if (!Control.IsRefreshIconVisible) return mapView;

        var imageView = new ImageView(mapView.Context)
        {
            Id = Android.Views.View.GenerateViewId()
        };
        imageView.SetImageResource(Resource.Drawable.delivery_settings);
        var param = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, Android.Views.GravityFlags.End | Android.Views.GravityFlags.Bottom);
        // SetMargins takes raw pixels, so the gap from the bottom-right corner is not scaled for
        // screen density.
        param.SetMargins(16, 16, 56, 16);
        imageView.LayoutParameters = param;
        mapView.AddView(imageView);
        imageView.Clickable = true;
        imageView.Click += (sender, args) =>
        {
            // The null-conditional keeps a tap that comes after the virtual view is gone from
            // throwing.
            Control?.RefreshButtonCommand.Execute(null);
        };

        return mapView;
    }

    private ExtendedMap Control => VirtualView as ExtendedMap;
    /// <summary>
    /// Completed by MapReady; EnsureMapInitializedAsync awaits it when a caller arrives before the
    /// GoogleMap exists.
    /// </summary>
    private TaskCompletionSource nativeMapInitializedTcs = new();

    protected override void ConnectHandler(global::Android.Gms.Maps.MapView platformView)
    {
        base.ConnectHandler(platformView);
        // A fresh source per connection, so a reconnected handler waits for its own map rather
        // than one already completed.
        nativeMapInitializedTcs = new TaskCompletionSource();

        mapInitializerListener = new GoogleMapInitiallizerListener();
        mapInitializerListener.MapReady += MapInitializerListener_MapReady;
        platformView.GetMapAsync(mapInitializerListener);

        Control.CustomMapPins.CollectionChanged += OnCustomMapPinCollectionChanged;
        // The map is not ready yet at this point, so this reset only clears stale markers and
        // subscriptions; AddPins returns early, and MapReady runs the reset again to build the
        // markers.
        OnCustomMapPinCollectionChanged(Control.CustomMapPins,
            new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    protected override void DisconnectHandler(global::Android.Gms.Maps.MapView platformView)
    {
        base.DisconnectHandler(platformView);
        nativeMapInitializedTcs = null;
        // Pins are unhooked before the collection handler, so later pin changes no longer redraw
        // markers on a disposed map.
        Control.CustomMapPins.ForEach(x => x.PropertyChanged -= Pin_PropertyChanged);
        Control.CustomMapPins.CollectionChanged -= OnCustomMapPinCollectionChanged;
        mapInitializerListener.MapReady -= MapInitializerListener_MapReady;
        mapInitializerListener = null;

        if (nativeMap != null)
        {
            nativeMap.MarkerClick -= OnMarkerClick;
            nativeMap.MapClick -= NativeMap_MapClick;
            nativeMap.Dispose();
            nativeMap = null;
        }
    }

    private void MapInitializerListener_MapReady(object sender, GoogleMap e)
    {
        // A null map from the callback leaves nativeMap unset, so the completion source is not
        // completed either.
        if (e == null) return;
        nativeMap = e;
        nativeMap.MarkerClick += OnMarkerClick;
        nativeMap.MapClick += NativeMap_MapClick;
        nativeMap.TrafficEnabled = Control.IsTrafficEnabled;

        // ZoomControlsEnabled is set again to false a few lines below, so at ready time only the
        // zoom gestures follow IsZoomEnabled; UpdateIsZoomEnabled can turn the controls on later.
        nativeMap.UiSettings.ZoomControlsEnabled = Control.IsZoomEnabled;
        nativeMap.UiSettings.ZoomGesturesEnabled = Control.IsZoomEnabled;
        nativeMap.UiSettings.ScrollGesturesEnabled = Control.IsScrollEnabled;
        nativeMap.UiSettings.CompassEnabled = false;
        nativeMap.UiSettings.ZoomControlsEnabled = false;
        nativeMap.UiSettings.MyLocationButtonEnabled = false;

        SetMapType();

        // The reset is repeated now that nativeMap is set, so the markers for pins added before
        // the map was ready are created here.
        OnCustomMapPinCollectionChanged(Control.CustomMapPins,
            new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        // TrySetResult does not throw when the source is already complete, which matters if the
        // map reports ready more than once.
        nativeMapInitializedTcs.TrySetResult();
    }

    private void NativeMap_MapClick(object? sender, GoogleMap.MapClickEventArgs e)
    {
        // Clearing IsSelected on each pin lets Pin_PropertyChanged redraw the markers of pins
        // whose flag changes back to the plain icon.
        Control?.CustomMapPins?.ForEach(x => x.IsSelected = false);

        Control.MapLocation.SelectedCustomMapPin = null;
        Control.MapLocation.DistanceInMiles = null;
    }

    private void UpdateUserLocationVisibility()
    {
        if (nativeMap == null)
            return;

        nativeMap.MyLocationEnabled = Control.IsShowingUser;
    }

    private void SetMapType()
    {
        if (nativeMap == null)
            return;

        // Only Street, Satellite and Hybrid are mapped; any other MapType value throws
        // ArgumentOutOfRangeException.
        switch (Control.MapType)
        {
            case Microsoft.Maui.Maps.MapType.Street:
                nativeMap.MapType = GoogleMap.MapTypeNormal;
                break;
            case Microsoft.Maui.Maps.MapType.Satellite:
                nativeMap.MapType = GoogleMap.MapTypeSatellite;
                break;
            case Microsoft.Maui.Maps.MapType.Hybrid:
                nativeMap.MapType = GoogleMap.MapTypeHybrid;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }


    private void OnMarkerClick(object? sender, GoogleMap.MarkerClickEventArgs e)
    {
        var tappedPin = GetCustomMapPin(e.Marker.Id);
        // Tapping the pin that is already selected returns before Handled is set, so Google Maps
        // runs its default marker behaviour for that tap.
        if (tappedPin.IsSelected) return;

        var selectedPin = Control.CustomMapPins.FirstOrDefault(x => x.IsSelected);
        // The old selection is cleared and its marker redrawn here, before the tapped pin is
        // marked, so at most one pin shows the selected icon.
        if (selectedPin != null)
        {
            selectedPin.IsSelected = false;
            var selectedMarker = GetMarker(selectedPin.MarkerId.ToString());
            SetPinImage(selectedMarker, selectedPin);
        }

        // Matching on LocationId rather than on the instance selects every pin that shares the
        // tapped location; setting IsSelected raises the selection logic in Pin_PropertyChanged.
        Control.CustomMapPins.ForEach(x => x.IsSelected = x.LocationId == tappedPin.LocationId);
        // Marking the event handled stops Google Maps from moving the camera and opening an info
        // window for the marker.
        e.Handled = true;
    }

    private Marker GetMarker(string markerId)
    {
        // Ids are compared ignoring case; returns null when nothing matches or when no marker list
        // exists yet.
        return mapMarkers?.FirstOrDefault(m => m.Id.Equals(markerId, StringComparison.OrdinalIgnoreCase))!;
    }

    private CustomMapPin GetCustomMapPin(string markerId)
    {
        // Converts the pin's MarkerId to a string to compare it with the marker Id.
        return Control?.CustomMapPins?.FirstOrDefault(x => markerId.Equals(x.MarkerId?.ToString(), StringComparison.OrdinalIgnoreCase))!;
    }
    /// <summary>
    /// Redraws the icon of the selected pin, creating its marker first when the pin has no MarkerId
    /// yet. Being async void, callers do not wait for it, and it may finish after the map becomes
    /// ready.
    /// </summary>
    private async void UpdateCurrentPinImage()
    {
        if (Control?.MapLocation?.SelectedCustomMapPin == null) return;

        await EnsureMapInitializedAsync();

        Marker marker = null;
        if (Control.MapLocation.SelectedCustomMapPin.MarkerId == null)
        {
            marker = CreateMapMarker(Control.MapLocation.SelectedCustomMapPin);
        }
        else
        {
            marker = GetMarker(Control.MapLocation.SelectedCustomMapPin.MarkerId.ToString());
        }

        if (marker == null) return;

        SetPinImage(marker, Control.MapLocation.SelectedCustomMapPin);
    }

    private async Task EnsureMapInitializedAsync()
    {
        // Only waits when the map is missing; once nativeMap is set the call returns at once.
        if (nativeMap == null)
        {
            await nativeMapInitializedTcs.Task;
        }
    }

    /// <summary>
    /// Requires nativeMap and mapMarkers to exist. The marker Id is written back into pin.MarkerId,
    /// and that value is the link that GetMarker, GetCustomMapPin and RemovePins use later.
    /// </summary>
    private Marker CreateMapMarker(CustomMapPin pin)
    {
        MarkerOptions markerOptions = new MarkerOptions();
        // The icon depends on IsSelected, so a new marker takes the selected or plain look the pin
        // has right now.
        BitmapDescriptor bitmap = BuildMarkerLayoutIcon(pin);
        markerOptions.SetPosition(new LatLng(pin.Position.Latitude, pin.Position.Longitude));
        markerOptions.SetIcon(bitmap);

        Marker marker = nativeMap.AddMarker(markerOptions);
        mapMarkers.Add(marker);
        pin.MarkerId = marker.Id;
        return marker;
    }

    private void SetPinImage(Marker marker, CustomMapPin customMapPin)
    {
        // A null marker, as GetMarker returns for an unknown Id, is skipped without building an
        // icon.
        if (marker == null) return;

        var bitmapDescriptor = BuildMarkerLayoutIcon(customMapPin);
        // Any exception from SetIcon is discarded, so a marker that cannot take the new icon keeps
        // its old one.
        try
        {
            marker.SetIcon(bitmapDescriptor);
        }
        catch
        {
            // ignored
        }
    }
    private void OnCustomMapPinCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Collection events can come from any thread, while the Google Maps objects are only to be
        // used on the main thread, so the work is posted there when needed.
        if (!global::Microsoft.Maui.ApplicationModel.MainThread.IsMainThread)
        {
            global::Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() => { CustomMapPinCollectionChanged(e); });
        }
        else
        {
            CustomMapPinCollectionChanged(e);
        }
    }

    private void CustomMapPinCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                // Add, Remove and Replace only touch the items in the event arguments; Move falls
                // through the switch and changes nothing on the map.
                AddPins(e.NewItems);
                break;
            case NotifyCollectionChangedAction.Remove:
                RemovePins(e.OldItems);
                break;
            case NotifyCollectionChangedAction.Replace:
                RemovePins(e.OldItems);
                AddPins(e.NewItems);
                break;
            // A reset removes the tracked markers from the map and rebuilds them from the whole
            // pin collection.
            case NotifyCollectionChangedAction.Reset:
                if (mapMarkers == null) mapMarkers = new();
                mapMarkers.ForEach(m => m.Remove());
                mapMarkers.Clear();
                subscribedPins.ForEach(p => p.PropertyChanged -= Pin_PropertyChanged);
                subscribedPins.Clear();
                AddPins(Control.CustomMapPins);
                break;
        }
    }

    private void AddPins(IList customMapPins)
    {
        // An empty list or a map that is not ready adds nothing; the markers are then created by
        // the reset that MapReady runs.
        if (nativeMap == null || (customMapPins != null && customMapPins.Count == 0)) return;
        if (mapMarkers == null) mapMarkers = new();

        foreach (CustomMapPin customMapPin in customMapPins)
        {
            CreateMapMarker(customMapPin);
            // Each hooked pin is recorded so a later reset can unhook it.
            customMapPin.PropertyChanged += Pin_PropertyChanged;
            subscribedPins.Add(customMapPin);
        }
    }

    private void Pin_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        var pin = (CustomMapPin)sender;
        switch (e.PropertyName)
        {
            // The property names are compared as literal strings, so they must match the names the
            // pin raises exactly.
            case "IsSelected":
                if (pin.IsSelected)
                {
                    // Selecting one pin clears any other selected pin with a different LocationId;
                    // that change comes back through this handler's else branch and redraws the
                    // other marker.
                    var existingPin = Control.CustomMapPins?.FirstOrDefault(x => x.LocationId != pin.LocationId && x.IsSelected);
                    if (existingPin != null)
                    {
                        existingPin.IsSelected = false;
                    }
                    Control.MapLocation.SelectedCustomMapPin = pin;
                    Control.MapLocation.DistanceInMiles = pin.Miles;

                    // The command is run after MapLocation is updated, so it sees the new
                    // selection and distance.
                    Control?.SelectedPinInternalCommand?.Execute(pin);
                }
                else
                {
                    // A pin that is no longer selected gets its plain icon again.
                    var marker = GetMarker(pin.MarkerId.ToString());
                    SetPinImage(marker, pin);
                }
                break;
            case "Miles":
                // Only the pin that is both selected and the current MapLocation selection updates
                // the shown distance and redraws, because the miles text appears only on the
                // selected icon.
                if (pin.IsSelected)
                {
                    if (pin == Control?.MapLocation?.SelectedCustomMapPin)
                    {
                        Control.MapLocation.DistanceInMiles = pin.Miles;
                        UpdateCurrentPinImage();
                    }
                }
                break;
        }
    }

    private void RemovePins(IList customMapPins)
    {
        // With no map or no markers the pins stay hooked and remain in subscribedPins until the
        // next reset.
        if (nativeMap == null || mapMarkers == null) return;

        foreach (CustomMapPin pin in customMapPins)
        {
            pin.PropertyChanged -= Pin_PropertyChanged;
            subscribedPins.Remove(pin);
            // Here the Ids are compared with ==, which is ordinal and case-sensitive, unlike
            // GetMarker.
            var marker = mapMarkers?.FirstOrDefault(x => x.Id == pin.MarkerId?.ToString());
            if (marker != null)
            {
                marker.Remove();
                mapMarkers.Remove(marker);
            }
        }
    }

    /// <summary>
    /// Builds the icon for a pin: the plain MarkerImage when it is not selected, otherwise a view
    /// with SelectedMarkerImage and an optional miles label drawn into a bitmap.
    /// </summary>
    private BitmapDescriptor BuildMarkerLayoutIcon(CustomMapPin pin)
    {
        if (!pin.IsSelected)
        {
            BitmapDescriptor? myMarker = null;
            // The captured result is read right after LoadImage returns, so only a callback that
            // has already run by then gives a descriptor; otherwise, or when the result is not a
            // BitmapDrawable, null is returned.
            Microsoft.Maui.Controls.ImageSource.FromFile(pin.MarkerImage).LoadImage(MauiContext, result =>
            {
                if (result?.Value is BitmapDrawable resultView)
                {
                    myMarker = BitmapDescriptorFactory.FromBitmap(resultView.Bitmap!);
                }
            });

            return myMarker!;
        }


        LinearLayout linearLayout = new LinearLayout(Context);

        linearLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        linearLayout.Orientation = Orientation.Vertical;

        RelativeLayout relativeLayout = new RelativeLayout(Context);

        relativeLayout.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        var markerImageView = new ImageView(Context);
        // A fixed Id on the image view; it is set here and not looked up anywhere.
        markerImageView.Id = 117;

        var markerImage = Microsoft.Maui.Controls.ImageSource.FromFile(pin.SelectedMarkerImage);

        BitmapDrawable markerBitmap = null;
        // Read right after loading as above; if the callback has not run, the image view gets a
        // null drawable and the padding below falls back to zero.
        markerImage.LoadImage(MauiContext, result =>
        {
            if (result?.Value is BitmapDrawable resultView)
            {
                markerBitmap = resultView;
            }
        });
        markerImageView.SetImageDrawable(markerBitmap);

        // The image fills the RelativeLayout, and the miles text, also aligned to the top, is
        // drawn over it.
        RelativeLayout.LayoutParams markerImageviewLayoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
        markerImageviewLayoutParams.AddRule(LayoutRules.AlignParentTop);
        markerImageView.LayoutParameters = markerImageviewLayoutParams;
        relativeLayout.AddView(markerImageView);

        if (pin.Miles != null)
        {
            var milesTextView = new TextView(Context);
            milesTextView.Gravity = Android.Views.GravityFlags.Center;
            var displayMiles = string.Empty;
            if (pin.Miles != null)
            {
                // Values above 999 are capped in the label: Miles 12 shows "12" over "MILES",
                // while 1500 shows "999+" over "MILES".
                displayMiles = pin.Miles.Value > 999 ? $"999+\nMILES" : $"{pin.Miles}\nMILES";
            }
            milesTextView.Text = displayMiles;
            milesTextView.TextSize = 11;
            milesTextView.SetTextColor(Android.Graphics.Color.ParseColor("#7c756c"));
            milesTextView.SetTypeface(Android.Graphics.Typeface.Default, Android.Graphics.TypefaceStyle.Bold);

            RelativeLayout.LayoutParams milesTextviewLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            milesTextviewLayoutParams.AddRule(LayoutRules.AlignParentTop);

            // Margins scale with the selected image; for a 200 by 200 pixel image, 200 *
            // 0.1442307692 = 28.85 floors to 28 on each side, and 200 * 0.445 = 89 floors to 89 at
            // the top.
            var horizontalPadding = (int)Math.Floor((markerBitmap?.IntrinsicWidth ?? 0) * 0.1442307692307690);
            var topPadding = (int)Math.Floor((markerBitmap?.IntrinsicHeight ?? 0) * 0.445000000000000);
            milesTextviewLayoutParams.SetMargins(horizontalPadding, topPadding, horizontalPadding, 0);
            milesTextView.LayoutParameters = milesTextviewLayoutParams;
            relativeLayout.AddView(milesTextView);
        }

        linearLayout.AddView(relativeLayout);
        // On API 28 and below the layout is measured at its natural size and drawn onto a new ARGB
        // bitmap of that size.
        if (Build.VERSION.SdkInt <= BuildVersionCodes.P)
        {
            linearLayout.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)); // width and height  

            Android.Graphics.Bitmap returnedBitMap = Android.Graphics.Bitmap.CreateBitmap(linearLayout.MeasuredWidth, linearLayout.MeasuredHeight, Android.Graphics.Bitmap.Config.Argb8888);
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(returnedBitMap);

            // Layout must follow Measure so the views get their positions before Draw paints them
            // onto the canvas.
            linearLayout.Layout(0, 0, linearLayout.MeasuredWidth, linearLayout.MeasuredHeight);
            linearLayout.Draw(canvas);
            return BitmapDescriptorFactory.FromBitmap(returnedBitMap);
        }

        // On newer versions the layout's drawing cache becomes the bitmap after the same measure
        // and layout steps.
        linearLayout.DrawingCacheEnabled = true;
        linearLayout.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)); // width and height  
        linearLayout.Layout(0, 0, linearLayout.MeasuredWidth, linearLayout.MeasuredHeight);

        return BitmapDescriptorFactory.FromBitmap(linearLayout.DrawingCache!);
    }


    /// <summary>
    /// Mapping callbacks run through the cast handler, so a map that is not ready is left as is and
    /// MapReady applies the current values later.
    /// </summary>
    private static void UpdateMapType(Microsoft.Maui.Maps.Handlers.IMapHandler handler, Microsoft.Maui.Maps.IMap map)
    {
        var mapHandler = (ExtendedMapHandler)handler;
        mapHandler.SetMapType();
    }

    private static async void UpdateIsShowingUser(Microsoft.Maui.Maps.Handlers.IMapHandler handler, Microsoft.Maui.Maps.IMap map)
    {
        var mapHandler = (ExtendedMapHandler)handler;

        mapHandler.UpdateUserLocationVisibility();
    }

    private static void UpdateIsScrollEnabled(Microsoft.Maui.Maps.Handlers.IMapHandler handler, IMap map)
    {
        var mapHandler = (ExtendedMapHandler)handler;
        // Before MapReady these values are applied from the control when the map comes.
        if (mapHandler.nativeMap == null) return;
        mapHandler.nativeMap.UiSettings.ScrollGesturesEnabled = mapHandler.Control.IsScrollEnabled;
    }

    private static void UpdateIsZoomEnabled(Microsoft.Maui.Maps.Handlers.IMapHandler handler, IMap map)
    {
        var mapHandler = (ExtendedMapHandler)handler;
        if (mapHandler.nativeMap == null) return;
        mapHandler.nativeMap.UiSettings.ZoomControlsEnabled = mapHandler.Control.IsZoomEnabled;
        mapHandler.nativeMap.UiSettings.ZoomGesturesEnabled = mapHandler.Control.IsZoomEnabled;
    }

    private static void UpdateTrafficEnabled(IMapHandler handler, IMap map)
    {
        var mapHandler = (ExtendedMapHandler)handler;
        if (mapHandler.nativeMap == null) return;
        mapHandler.nativeMap.TrafficEnabled = mapHandler.Control.IsTrafficEnabled;
    }

    /// <summary>
    /// Runs when MapLocation changes; with a selected pin it redraws that pin's icon, waiting for
    /// the map if needed.
    /// </summary>
    private static void UpdateMapPinDisplay(Microsoft.Maui.Maps.Handlers.IMapHandler handler, Microsoft.Maui.Maps.IMap map)
    {
        var mapHandler = (ExtendedMapHandler)handler;
        if (mapHandler.Control.MapLocation.SelectedCustomMapPin != null)
        {
            mapHandler.UpdateCurrentPinImage();
        }
    }
}
