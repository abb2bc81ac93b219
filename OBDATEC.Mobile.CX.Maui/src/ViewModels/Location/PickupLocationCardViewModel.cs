/*
 * Builds the display state of one pickup location card from a Location DTO, which is wrapped in an
 * IUnitLocationService taken from the services provider. The constructor derives the title,
 * two-line address, availability flags and subtitle items from that service. Afterwards,
 * OnPropertyChanged writes favorite and distance changes back onto the wrapped Location and
 * rebuilds the subtitle when the distance changes.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Location;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location
{
    public partial class PickupLocationCardViewModel : BaseLocationCardViewModel
    {
        #region Property Changes

        [ObservableProperty]
        private double? distance;

        [ObservableProperty]
        private bool isPickupAvailable;

        [ObservableProperty]
        private bool isDeliveryAvailable;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasOperatingPartner))]
        private string operatingPartner;

        [ObservableProperty]
        private string locationAddressString;

        [ObservableProperty]
        private bool canPlaceMobileOrderAtLocation;
        
        #endregion

        public IUnitLocationService UnitLocationService { get; private set; }

        public double? SortDistance { get; set; }

        public bool HasOperatingPartner => !string.IsNullOrEmpty(OperatingPartner);

        /// <summary>
        /// UnitLocationService must be assigned first, because setting observable properties below
        /// runs OnPropertyChanged, which dereferences it; a non-null Distance therefore already
        /// writes back and builds subtitles once before the explicit build.
        /// </summary>
        public PickupLocationCardViewModel(LocationCardType cardType, Dtos.Location location) : base(cardType)
        {
            UnitLocationService = ServicesProvider.GetProvider<IUnitLocationService>();
            UnitLocationService.SetLocation(location);
            Id = UnitLocationService.Location.Id;
            // Each flag is true when at least one mobile ordering pickup type has the matching
            // order flow type.
            IsDeliveryAvailable = UnitLocationService.MobileOrderingPickupTypes
                    .FirstOrDefault(x => x.PickupTypeItem.OrderFlowType == OrderFlowType.Delivery) is not null;
            IsPickupAvailable = UnitLocationService.MobileOrderingPickupTypes
                    .FirstOrDefault(x => x.PickupTypeItem.OrderFlowType == OrderFlowType.Pickup) is not null;
            // For example, nickname "Main" and unit 12 give "Main #12".
            Title = $"{UnitLocationService.Location.NickName} #{UnitLocationService.Location.Unit}";
            LocationAddressString = $"{UnitLocationService.Location.Address1}\n" +
                $"{UnitLocationService.City}, {UnitLocationService.Location.State} {UnitLocationService.Location.Zip}";
            Distance = UnitLocationService.Location.Distance;
            // Kept as a plain property apart from the displayed Distance; it raises no change
            // event and is not written back.
            SortDistance = UnitLocationService.Location.SortDistance;
            IsFavorite = UnitLocationService.Location.IsFavorite;
            OperatingPartner = UnitLocationService.Location.OperatingPartnerInfo?.DisplayName;
            SubTitleItems = BuildSubtitleItems();

            CanPlaceMobileOrderAtLocation = UnitLocationService.CanPlaceMobileOrderAtLocation;
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Keeps the wrapped Location in step with edits made on the card; other properties
            // only notify.
            switch (e.PropertyName)
            {
                case nameof(IsFavorite):
                    UnitLocationService.Location.IsFavorite = IsFavorite;
                    break;
                case nameof(Distance):
                    SubTitleItems = BuildSubtitleItems();
                    UnitLocationService.Location.Distance = Distance;
                    break;
            }
        }

        ObservableCollection<LocationCardSubtitleItem> BuildSubtitleItems()
        {
            string distanceAway = null;
            var milesString = $" {AppStrings.LocationDistanceMilesAwayText}";
            if (Distance.HasValue)
            {
                // Distances of 1000 or more show as "999+"; otherwise the value is printed as it
                // is, so 2.5 becomes "2.5" followed by the miles text.
                distanceAway = Distance.Value >= 1000.0 ? $"999+{milesString}" : $"{Distance.Value}{milesString}";
            }

            // Always three items; with no distance the first holds an empty string, and only the
            // details entry is tappable.
            return new ObservableCollection<LocationCardSubtitleItem>()
            {
                new() { Text = string.IsNullOrEmpty(distanceAway) ? string.Empty : distanceAway + " | " },
                new() { Text = UnitLocationService.OpenStatus + " | " },
                new() { Text = AppStrings.Details, IsTappable = true },
            };
        }
    }
}
