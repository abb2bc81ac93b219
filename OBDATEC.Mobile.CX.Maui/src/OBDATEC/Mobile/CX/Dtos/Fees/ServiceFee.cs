/*
 * Represents a named fee with its amount and its taxable and tip flags. It also carries optional
 * pickup-type and UTC period limits, which AppliesTo checks together.
 */
namespace OBDATEC.Mobile.CX.Dtos.Fees;

public class ServiceFee
{
    public string Name { get; set; }
    public decimal Amount { get; set; }
    public bool IsTaxable { get; set; }
    public bool IsTip { get; set; }
    // Location fees only: the pickup types and UTC period they apply to; none means always.
    public List<PickupType> PickupTypes { get; set; }
    public DateTime? StartDateUtc { get; set; }
    public DateTime? EndDateUtc { get; set; }

    /// <summary>
    /// Builds a fee named Tip with no pickup types or dates, so AppliesTo returns true for it at
    /// every pickup type and time.
    /// </summary>
    public static ServiceFee GetTip(decimal amount, bool isTaxable) => new ServiceFee { Name = "Tip", Amount = amount, IsTaxable = isTaxable, IsTip = true };

    /// <summary>
    /// Both checks must pass. A null dateTimeUtc skips the period check, the start is inclusive and
    /// the end exclusive. Example: with start 10:00 and end 12:00 the result is true at 10:00 and
    /// false at 12:00.
    /// </summary>
    public bool AppliesTo(PickupType pickupType, DateTime? dateTimeUtc) =>
        (PickupTypes == null || PickupTypes.Count == 0 || PickupTypes.Contains(pickupType)) &&
        (!dateTimeUtc.HasValue || ((!StartDateUtc.HasValue || dateTimeUtc >= StartDateUtc) && (!EndDateUtc.HasValue || dateTimeUtc < EndDateUtc)));
}
