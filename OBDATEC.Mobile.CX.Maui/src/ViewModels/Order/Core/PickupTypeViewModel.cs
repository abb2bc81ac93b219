/*
 * Wraps a pickup type item for display, passing most of its values through and choosing a label
 * and icon from the takeout and drive-thru modes. Text and IconImage both come from GetModeData,
 * so they always change together. GetFallbackPickupType uses Matches to pick a replacement pickup
 * type from the ones a store offers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Helpers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

public class PickupTypeViewModel : BaseViewModel
{
    /// <summary>
    /// Every pass-through property reads this item on each access rather than holding its own copy
    /// of the value.
    /// </summary>
    private PickupTypeItem pickupTypeItem;
    
	public PickupTypeViewModel(PickupTypeItem pickupTypeItem)
	{
		this.pickupTypeItem = pickupTypeItem;
	}

	/// <summary>
	/// Chains to the one-argument constructor to store the item, then sets both modes; the
	/// one-argument constructor leaves them at their enum defaults.
	/// </summary>
	public PickupTypeViewModel(PickupTypeItem pickupTypeItem, TakeoutMode takeoutMode, DriveThruMode driveThruMode) : this(pickupTypeItem)
	{
        TakeoutMode = takeoutMode;
        DriveThruMode = driveThruMode;
	}
    
    public TakeoutMode TakeoutMode { get; private set; }
    
    public DriveThruMode DriveThruMode { get; private set; }

    public PickupType PickupType => pickupTypeItem.PickupType;

    public PickupTypeItem PickupTypeItem => pickupTypeItem;

    public List<ServiceArea> ServiceAreas => pickupTypeItem.ServiceAreas;

    public TimeSpan ClosingBuffer => pickupTypeItem.ClosingBuffer;

    /// <summary>
    /// IconImage and Text each call GetModeData on their own, so both follow the same mode rules.
    /// </summary>
    public string IconImage => GetModeData().Item2;

    public string Text => GetModeData().Item1;

    public string DetailText => pickupTypeItem.DetailText;

    public string OrderStatusTitle => pickupTypeItem.OrderStatusTitle;

    public string OrderStatusFirstMessage => pickupTypeItem.OrderStatusFirstMessage;

    public string OrderStatusSecondMessage => pickupTypeItem.OrderStatusSecondMessage;

    public string DriveThruLane => pickupTypeItem.DriveThruLane;

    public string OrderStatusImage => pickupTypeItem.OrderStatusImage;

    public bool OrderStatusShowMessageFirst => pickupTypeItem.OrderStatusShowMessageFirst;

    public string FavoriteImage => pickupTypeItem.FavoriteImage;

    public bool IsNone => pickupTypeItem.IsNone;

    public bool IsDelivery => pickupTypeItem.PickupType == PickupType.Delivery;

    public bool IsDriveThruOrCurbside => pickupTypeItem.PickupType == PickupType.DriveThru || pickupTypeItem.PickupType == PickupType.Curbside;

    public bool IncludeInPickupTime => pickupTypeItem.IncludeInPickupTime;
    
    /// <summary>
    /// Returns the first fallback pickup type that is both configured on this pickup type and present in
    /// availablePickupTypes (matching by pickup type only). Returns null if no fallbacks are configured or
    /// none of them are available at the current store.
    /// </summary>
    public PickupTypeViewModel GetFallbackPickupType(IEnumerable<PickupTypeViewModel> availablePickupTypes)
    {
        var fallbackPickupTypes = PickupTypeItem?.FallbackPickupTypes;
        if (fallbackPickupTypes == null)
            return null;

        // Fallbacks are tried in their configured order and the first available one wins: with
        // fallbacks [Curbside, DriveThru] and only DriveThru available, Curbside yields null and
        // the DriveThru view model is returned. If availablePickupTypes is null, every fallback
        // yields null, so the result is null.
        return fallbackPickupTypes
            .Select(fallbackPickupType => availablePickupTypes?.FirstOrDefault(
                availablePickupType => availablePickupType.Matches(fallbackPickupType)))
            .FirstOrDefault(p => p != null);
    }

    /// <summary>
    /// Matches pickup types ignoring mode.
    /// </summary>
    public bool Matches(PickupType pickupType)
    {
        return PickupType == pickupType;
    }

    private (string, string) GetModeData()
	{
        // The icon file name is built from the item's icon name, so an icon name of "pickup" gives
        // "ic_pickup.png".
        var imagePath = $"ic_{pickupTypeItem.IconImage}.png";
        var text = pickupTypeItem.Text;

        switch (PickupType)
        {
            case PickupType.QSR:
                // A QSR pickup keeps its own text and icon only in QSR takeout mode; every other
                // takeout mode shows the fixed Food Locker label and icon.
                switch (TakeoutMode)
                {
                    case TakeoutMode.QSR:
                        return new (text, imagePath);
                    default:
                        return new("Food Locker", "ic_pickuptype_foodlocker.png");
                }
            case PickupType.DriveThru:
                // Drive-thru is overridden only in ExpressLane mode; any other mode keeps the
                // item's own text and icon.
                switch (DriveThruMode)
                {
                    case DriveThruMode.ExpressLane:
                        return new("Digital Pickup Lane", "ic_pickuptype_digitallane.png");
                    default:
                        return new(text, imagePath);
                }
            default:
                return new(text, imagePath);
        }
	}
}
