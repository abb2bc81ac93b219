namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The analytics item of a cart line: its tag values, the quantity in the cart and whether the
/// add-to-cart event has been sent for it.
/// </summary>
public class AnalyticsTag
{
    public Dictionary<object, object> Tags { get; set; }
    public int TotalQuantity { get; set; }
    public bool IsAddedToCart { get; set; }

    /// <summary>
    /// A copy with its own tag dictionary, so changing the copy's values leaves this one as it is.
    /// </summary>
    public AnalyticsTag Clone()
    {
        return new AnalyticsTag
        {
            Tags = Tags is null ? null : new Dictionary<object, object>(Tags),
            TotalQuantity = TotalQuantity,
            IsAddedToCart = IsAddedToCart,
        };
    }
}
