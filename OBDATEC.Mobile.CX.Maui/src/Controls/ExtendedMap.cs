/*
 * Extends the MAUI map so that a bindable collection of unit locations becomes a set of
 * CustomMapPin objects, and the camera follows whichever pin is chosen. A change inside
 * LocationPinSource runs UpdateCustomMapPinCollection. That method removes pins whose location has
 * left the source, adds pins for new locations, picks the nearest pin and writes MapLocation. The
 * change handler for MapLocation then calls MoveToRegion. A pin tap goes through the generated
 * SelectedPinInternal command, which forwards the pin to SelectedPinCommand and recentres the map.
 * IsBuildingNewPins tells that command which radius to use.
 */
using System;
using System.Windows.Input;
using System.Collections.Specialized;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Utilities;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos;
using Location = Microsoft.Maui.Devices.Sensors.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public partial class ExtendedMap : Microsoft.Maui.Controls.Maps.Map
    {
        /// <summary>
        /// Seeds the center, the reported region and the first MapLocation from one fixed
        /// coordinate. MapLocation is set last, so its handler moves the camera there, using a
        /// 750-mile radius if the new MapLocation's height and width degrees are both zero.
        /// </summary>
        public ExtendedMap()
        {
            var latitude = 37.51573;
            var longitude = -95.298306;

            MapCenter = new Location(latitude, longitude);

            // Only an initial value for bindings; OnPropertyChanged later overwrites it with
            // VisibleRegion.
            MapRegion = new MapSpan(new Location(latitude, longitude), latitude, longitude);

            var miles = 750;
            MapLocation = new MapLocation
            {
                Position = new Location(latitude, longitude),
                MilesRadius = miles
            };
        }

        #region Properties

        /// <summary>
        /// Nullable so an unset scope can be told apart; DetermineRadiusForMapPin falls back to a
        /// radius of 1 when it is null.
        /// </summary>
        public static readonly BindableProperty MapScopeProperty
            = BindableProperty.Create
            (
               propertyName: nameof(MapScope),
               returnType: typeof(LocationSearchType?),
               declaringType: typeof(ExtendedMap),
               defaultValue: null,
               defaultBindingMode: BindingMode.OneWay,
               validateValue: null,
               propertyChanged: null
            );

        /// <summary>
        /// When set, its height and width degrees are copied into each MapLocation the control
        /// builds, both after a rebuild and on a pin tap.
        /// </summary>
        public static readonly BindableProperty MapBoundsProperty
            = BindableProperty.Create
            (
                propertyName: nameof(MapBounds),
                returnType: typeof(Bounds),
                declaringType: typeof(ExtendedMap),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay,
                validateValue: null,
                propertyChanged: null
            );

        /// <summary>
        /// Assigning a new collection does not rebuild pins by itself; the handler only moves the
        /// CollectionChanged subscription, so the first rebuild waits for a change inside the new
        /// collection.
        /// </summary>
        public static readonly BindableProperty LocationPinSourceProperty
            = BindableProperty.Create
            (
                propertyName: nameof(LocationPinSource),
                returnType: typeof(RangeObservableCollection<IUnitLocationService>),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay,
                validateValue: null,
                propertyChanged: OnCustomItemsSourcePropertyChanged
            );

        /// <summary>
        /// Assigning any non-null value moves the camera, so the rest of the class recentres the
        /// map by writing this property.
        /// </summary>
        public static readonly BindableProperty MapLocationProperty =
            BindableProperty.Create(
                propertyName: nameof(MapLocation),
                returnType: typeof(MapLocation),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay,
                validateValue: null,
                propertyChanged: OnMapLocationPropertyChanged
            );


        /// <summary>
        /// Invoked from SelectedPinInternal with the tapped CustomMapPin, before the control
        /// recentres on it.
        /// </summary>
        public static readonly BindableProperty SelectedPinCommandProperty
            = BindableProperty.Create
            (
                propertyName: nameof(SelectedPinCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay
            );
        public static readonly BindableProperty MapLoadedCommandProperty
            = BindableProperty.Create
            (
                propertyName: nameof(MapLoadedCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay
            );

        public static readonly BindableProperty MapTouchedCommandProperty
            = BindableProperty.Create
            (
                propertyName: nameof(MapTouchedCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay
            );

        public static readonly BindableProperty RefreshButtonCommandProperty
            = BindableProperty.Create
            (
                propertyName: nameof(RefreshButtonCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay
            );

        /// <summary>
        /// OneWayToSource: the control pushes this value out to the binding source rather than
        /// reading it in.
        /// </summary>
        public static readonly BindableProperty MapCenterProperty
            = BindableProperty.Create
            (
                propertyName: nameof(MapCenter),
                returnType: typeof(Location),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWayToSource
            );

        /// <summary>
        /// Also OneWayToSource, with a private setter, so only the constructor and
        /// OnPropertyChanged write it; SelectedPinInternal reads its radius to keep the current
        /// zoom.
        /// </summary>
        public static readonly BindableProperty MapRegionProperty
            = BindableProperty.Create
            (
                propertyName: nameof(MapRegion),
                returnType: typeof(MapSpan),
                declaringType: typeof(ExtendedMap),
                defaultValue: default(MapSpan),
                defaultBindingMode: BindingMode.OneWayToSource
            );

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create
                (
                 propertyName: nameof(Padding),
                 returnType: typeof(Thickness),
                 declaringType: typeof(ExtendedMap),
                 defaultValue: default(Thickness)
                );

        public static readonly BindableProperty IsCameraAnimatedProperty =
                BindableProperty.Create
                    (
                        propertyName: nameof(IsCameraAnimated),
                        returnType: typeof(bool),
                        declaringType: typeof(ExtendedMap),
                        defaultValue: true
                    );

        public static readonly BindableProperty IsRefreshIconVisibleProperty
           = BindableProperty.Create(
                propertyName: nameof(IsRefreshIconVisible),
                returnType: typeof(bool),
                declaringType: typeof(ExtendedMap),
                defaultValue: true
           );

        /// <summary>
        /// Declared as object so a card view model can be bound; OnSelectedLocationChanged acts
        /// only on PickupLocationCardViewModel values.
        /// </summary>
        public static readonly BindableProperty SelectedLocationProperty =
            BindableProperty.Create
            (
                propertyName: nameof(SelectedLocation),
                returnType: typeof(object),
                declaringType: typeof(ExtendedMap),
                defaultValue: default,
                propertyChanged: OnSelectedLocationChanged
            );

        /// <summary>
        /// True only while UpdateCustomMapPinCollection is running; if SelectedPinInternal runs
        /// during that time, it uses the pin's own radius instead of the visible region's.
        /// </summary>
        public bool IsBuildingNewPins { get; private set; }

        public RangeObservableCollection<IUnitLocationService> LocationPinSource
        {
            get => (RangeObservableCollection<IUnitLocationService>)GetValue(LocationPinSourceProperty);
            set => SetValue(LocationPinSourceProperty, value);
        }

        public IUnitLocationService SelectedLocation
        {
            // The 'as' cast means a stored value that does not implement IUnitLocationService
            // reads back as null.
            get => GetValue(SelectedLocationProperty) as IUnitLocationService;
            set => SetValue(SelectedLocationProperty, value);
        }

        public ICommand MapTouchedCommand
        {
            get => (ICommand)GetValue(MapTouchedCommandProperty);
            set => SetValue(MapTouchedCommandProperty, value);
        }

        public MapLocation MapLocation
        {
            get => (MapLocation)GetValue(MapLocationProperty);
            set => SetValue(MapLocationProperty, value);
        }

        public ICommand SelectedPinCommand
        {
            get => (ICommand)GetValue(SelectedPinCommandProperty);
            set => SetValue(SelectedPinCommandProperty, value);
        }

        public ICommand MapLoadedCommand
        {
            get => (ICommand)GetValue(MapLoadedCommandProperty);
            set => SetValue(MapLoadedCommandProperty, value);
        }

        public ICommand RefreshButtonCommand
        {
            get => (ICommand)GetValue(RefreshButtonCommandProperty);
            set => SetValue(RefreshButtonCommandProperty, value);
        }

        public Location MapCenter
        {
            get => (Location)GetValue(MapCenterProperty);
            set => SetValue(MapCenterProperty, value);
        }

        public MapSpan MapRegion
        {
            get => (MapSpan)GetValue(MapRegionProperty);
            private set => SetValue(MapRegionProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public bool IsCameraAnimated
        {
            get => (bool)GetValue(IsCameraAnimatedProperty);
            set => SetValue(IsCameraAnimatedProperty, value);
        }

        public bool IsRefreshIconVisible
        {
            get => (bool)GetValue(IsRefreshIconVisibleProperty);
            set => SetValue(IsRefreshIconVisibleProperty, value);
        }

        public Bounds MapBounds
        {
            get => (Bounds)GetValue(MapBoundsProperty);
            set => SetValue(MapBoundsProperty, value);
        }

        public LocationSearchType? MapScope
        {
            get => (LocationSearchType?)GetValue(MapScopeProperty);
            set => SetValue(MapScopeProperty, value);
        }

        /// <summary>
        /// Owned by the control and changed in place, never reassigned here, so views bound to it
        /// see individual adds and removes.
        /// </summary>
        public RangeObservableCollection<CustomMapPin> CustomMapPins { get; private set; } = new RangeObservableCollection<CustomMapPin>();

        #endregion

        #region Methods

        private static void OnMapLocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue == null)
            {
                return;
            }
            var map = (ExtendedMap)bindable;
            var mapLocation = (MapLocation)newValue;
            // Zero for both degree values means no explicit span, so the radius is used. For
            // example, MilesRadius 750 with no degrees gives a 750-mile span around Position. If
            // either degree value is non-zero, the explicit degree span is used instead.
            var mapSpan = mapLocation.HeightDegrees == 0 && mapLocation.WidthDegrees == 0 ?
                MapSpan.FromCenterAndRadius(mapLocation.Position, Distance.FromMiles(mapLocation.MilesRadius)) :
                new MapSpan(mapLocation.Position, mapLocation.HeightDegrees, mapLocation.WidthDegrees);

            map.MoveToRegion(mapSpan);
        }

        private void UpdateCustomMapPinCollection()
        {
            // A null or empty source returns before anything is removed, so emptying the
            // collection leaves the existing pins on the map.
            if (LocationPinSource == null || LocationPinSource?.Count == 0)
            {
                return;
            }
            IsBuildingNewPins = true;

            // Materialised with ToList before removing, because removing from CustomMapPins while
            // the Where is still enumerating it would break the enumeration.
            var removeLocations = CustomMapPins
                ?.Where(x => !LocationPinSource.Any(y => y.Location.Id == x.LocationId))?.ToList();

            if (removeLocations != null && removeLocations?.Count > 0)
            {
                for (var i = 0; i < removeLocations.Count; i++)
                {
                    CustomMapPins.Remove(removeLocations[i]);
                }
            }
            // Also materialised before BuildNewPinsFromLocations adds to CustomMapPins. Because of
            // this, two source entries with the same Location.Id both get a pin.
            var newPinsToAdd = LocationPinSource
                ?.Where(x => !CustomMapPins?.Any(y => y.LocationId == x.Location.Id) ?? false)?.ToList();
            BuildNewPinsFromLocations(newPinsToAdd?.ToList());

            // After the removals and additions the pin set cannot be empty, so a nearest pin is
            // always chosen and written into MapLocation for the change handler to act on.
            MapLocation = CalculateNewMapLocationForNearestPin();

            IsBuildingNewPins = false;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copies each VisibleRegion change into the bindable MapRegion before the base raises
            // the notification, so bound view models can follow the visible area.
            if (propertyName.Equals("VisibleRegion", StringComparison.OrdinalIgnoreCase))
            {
                MapRegion = VisibleRegion;
            }

            base.OnPropertyChanged(propertyName);
        }

        private static void OnCustomItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var map = (ExtendedMap)bindable;

            // Unsubscribing first stops a replaced collection from still rebuilding this map's
            // pins.
            if(oldValue is RangeObservableCollection<IUnitLocationService> oldCollection)
            {
                oldCollection.CollectionChanged -= map.LocationPinSource_CollectionChanged;
            }
            if (newValue is RangeObservableCollection<IUnitLocationService> newCollection)
            {
                newCollection.CollectionChanged += map.LocationPinSource_CollectionChanged;
            }
        }



        private void LocationPinSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every kind of change, including a reset or a bulk range add, runs the same full
            // comparison against CustomMapPins.
            UpdateCustomMapPinCollection();
        }

        private void BuildNewPinsFromLocations(List<IUnitLocationService> newPinsToAdd)
        {
            if (newPinsToAdd == null || newPinsToAdd?.Count == 0)
            {
                return;
            }
            foreach (var location in newPinsToAdd)
            {
                // The radius is fixed from MapScope at the moment the pin is created; a later
                // change of scope does not resize existing pins.
                var customPin = new CustomMapPin(location)
                {
                    Radius = DetermineRadiusForMapPin()
                };
                CustomMapPins.Add(customPin);
            }
        }

        //based on selected option show in miles the circle
        private double DetermineRadiusForMapPin()
        {
            if (MapScope is null) return 1;

            // The enum's integer value becomes the radius, doubled for StateWide and CountryWide:
            // a scope with value N gives N, or 2N for those two.
            return (int)MapScope * (MapScope == LocationSearchType.StateWide || MapScope == LocationSearchType.CountryWide ? 2 : 1);
        }

        private MapLocation CalculateNewMapLocationForNearestPin()
        {
            if (CustomMapPins.Count == 0)
            {
                return MapLocation;
            }

            //select that mappin with the shoretes sort miles
            var sortedList = CustomMapPins.OrderBy(x => x.SortMiles ?? 0);
            // Pins without SortMiles sort as 0, ahead of positive distances, and OrderBy keeps
            // collection order on ties. The first pin that can take orders wins; if none can, the
            // fallback returns the first pin overall. So selectedPin is null only for an empty
            // collection, which the guard above rules out.
            var selectedPin = sortedList.FirstOrDefault(x => x.CanPlaceOrdersAtLocation) ?? sortedList.FirstOrDefault(x => !x.CanPlaceOrdersAtLocation);

            //reset all IsSelected to false
            CustomMapPins.ForEach(x => x.IsSelected = false);

            // Exactly one pin is left selected after this runs.
            selectedPin.IsSelected = true;
            var bounds = new MapLocation
            {
                Position = selectedPin.Position,
                MilesRadius = selectedPin.Radius,
            };

            // Without MapBounds the degree fields keep the MapLocation defaults, and the span is
            // built from the pin radius whenever they are zero.
            if (MapBounds != null)
            {
                bounds.HeightDegrees = MapBounds.HeightDegrees;
                bounds.WidthDegrees = MapBounds.WidthDegrees;
            }

            bounds.SelectedCustomMapPin = selectedPin;
            bounds.DistanceInMiles = selectedPin.Miles;

            return bounds;
        }

        /// <summary>
        /// The toolkit generates a SelectedPinInternalCommand property from this method for pins to
        /// invoke. The bound SelectedPinCommand runs first, before the camera moves.
        /// </summary>
        [RelayCommand]
        private void SelectedPinInternal(CustomMapPin selectedPin)
        {
            SelectedPinCommand?.Execute(selectedPin);

            var miles = selectedPin.Radius;
            // Outside a rebuild the current visible radius is kept, so selecting a pin pans the
            // map without zooming. With MapBounds null, both degrees become 0 and the radius
            // decides the span.
            if (!IsBuildingNewPins)
            {
                miles = MapRegion.Radius.Miles;
            }

            MapLocation = new MapLocation()
            {
                Position = selectedPin.Position,
                MilesRadius = miles,
                HeightDegrees = MapBounds?.HeightDegrees ?? 0,
                WidthDegrees = MapBounds?.WidthDegrees ?? 0,
                SelectedCustomMapPin = selectedPin,
                DistanceInMiles = selectedPin.Miles
            };
        }

        private static void OnSelectedLocationChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var extendedMap = (ExtendedMap)bindable;
            // Values of any other type are ignored. The matching pin copies the card's IsSelected,
            // and no other pin is deselected here.
            if ((newValue as PickupLocationCardViewModel) is PickupLocationCardViewModel card)
            {
                var pin = extendedMap?.CustomMapPins?.FirstOrDefault(x => x.LocationId == card.UnitLocationService.Id);
                if (pin != null)
                {
                    pin.IsSelected = card.IsSelected;
                }
            }
        }
        #endregion
    }
}
