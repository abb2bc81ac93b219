namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A link some deep link provider can handle: the link as that provider reads it, and which kind.
/// </summary>
public class DeepLinkInfo
{
    public Uri Uri { get; set; }
    public DeepLinkType DeepLinkType { get; set; }
}
