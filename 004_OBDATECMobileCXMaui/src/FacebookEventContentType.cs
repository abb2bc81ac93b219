namespace OBDATEC.Mobile.CX.Maui;

/// <summary>
/// What a Facebook app event's content ids name: single products or groups of them.
/// </summary>
public enum FacebookEventContentType
{
    Product,
    ProductGroup
}
