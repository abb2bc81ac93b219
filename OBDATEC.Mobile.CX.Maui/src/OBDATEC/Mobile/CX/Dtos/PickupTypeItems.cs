/*
 * Builds the fixed list of pickup methods in display order. Each entry comes from the Item helper
 * with shared defaults, and the entry just added is then adjusted where its method differs. Item
 * derives every image name from one icon key, so the key "curbside" yields pickuptype_curbside,
 * ic_favorite_curbside.png and img_orderstatus_curbside.png.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PickupTypeItems : List<PickupTypeItem>
{
    // Every pickup method the app offers, with its texts, icons and the service areas that serve it.
    public PickupTypeItems()
    {
        // None comes first as the placeholder: it has no service areas, and Item sets
        // IncludeInPickupTime to false for it.
        Add(Item(PickupType.None, "Select Pickup Method", "Choose how you'd like to get your order.", "none"));
        Add(Item(PickupType.FrontCounter, "Front Counter", "Pick up your order inside at the counter.", "frontcounter", ServiceArea.Lobby));
        Add(Item(PickupType.DriveThru, "Drive-Thru", "Pick up your order at the drive-thru window.", "drivethru", ServiceArea.DriveThru));
        // this[^1] is the item just added, so these adjustments must stay directly after their
        // Add, before the next one.
        this[^1].DriveThruLane = "Mobile Order Lane";
        this[^1].FallbackPickupTypes = new List<PickupType> { PickupType.TakeOut };
        Add(Item(PickupType.Curbside, "Curbside", "We'll bring your order out to your car.", "curbside", ServiceArea.Curbside));
        // Only curbside and delivery set a buffer; every other item keeps TimeSpan.Zero.
        this[^1].ClosingBuffer = TimeSpan.FromMinutes(15);
        this[^1].FallbackPickupTypes = new List<PickupType> { PickupType.TakeOut };
        Add(Item(PickupType.DineIn, "Dine-In", "We'll bring your order to your table.", "dinein", ServiceArea.Lobby));
        Add(Item(PickupType.TakeOut, "Takeout", "Pick up your order inside to go.", "takeout", ServiceArea.Lobby));
        Add(Item(PickupType.QSR, "Pickup", "Pick up your order inside.", "qsr", ServiceArea.Lobby));
        Add(Item(PickupType.Delivery, "Delivery", "We'll deliver your order to your door.", "delivery", ServiceArea.Delivery));
        // Delivery is the only item moved to the Delivery flow, and its status title replaces the
        // shared default.
        this[^1].OrderFlowType = OrderFlowType.Delivery;
        this[^1].ClosingBuffer = TimeSpan.FromMinutes(30);
        this[^1].OrderStatusTitle = "Your order is on its way";
    }

    /// <summary>
    /// Shared defaults: the Pickup flow, one status title, and a first message that joins the text
    /// and the detail, e.g. "Dine-In: We'll bring your order to your table."; IncludeInPickupTime
    /// is false only for None.
    /// </summary>
    private static PickupTypeItem Item(PickupType pickupType, string text, string detailText, string icon, params ServiceArea[] serviceAreas) => new PickupTypeItem
    {
        PickupType = pickupType,
        OrderFlowType = OrderFlowType.Pickup,
        Text = text,
        DetailText = detailText,
        IconImage = $"pickuptype_{icon}",
        FavoriteImage = $"ic_favorite_{icon}.png",
        OrderStatusImage = $"img_orderstatus_{icon}.png",
        OrderStatusTitle = "Your order is being prepared",
        OrderStatusFirstMessage = $"{text}: {detailText}",
        OrderStatusSecondMessage = "We'll let you know when it's ready.",
        OrderStatusShowMessageFirst = true,
        IncludeInPickupTime = pickupType != PickupType.None,
        ServiceAreas = serviceAreas.ToList()
    };
}
