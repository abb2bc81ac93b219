namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Where a deep link leads. Path is the link's target, e.g. "CXMobileApp/Reward/Offers": its
/// first segment is the Route (the More tab for More's targets), the rest the SubRoute, and the
/// path also names the NavigateTo target. Properties hold the link's other values, keys ignoring case.
/// </summary>
public class DeepLinkUrlInfo
{
    public DeepLinkUrlInfo()
    {
    }

    /// <summary>
    /// A link from a push notification: the message type is the target, the payload the values.
    /// </summary>
    public DeepLinkUrlInfo(string messageType, Dictionary<string, string> payloadData)
    {
        Path = messageType;
        if (payloadData != null)
        {
            foreach (var kv in payloadData)
                Properties[kv.Key] = kv.Value;
        }
    }

    public string Path { get; set; }

    public Dictionary<string, string> Properties { get; set; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Where the Home tab sends the link: the More tab for a target its page acts on
    /// (MoreViewModel: EditProfile to UnlinkGiftCard, e.g. a received OnlineGiftCard), else the
    /// path's first segment.
    /// </summary>
    public string Route => NavigateTo is >= NavigateTo.EditProfile and <= NavigateTo.UnlinkGiftCard
        ? "//More"
        : Path?.Split('/', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();

    public string SubRoute
    {
        get
        {
            var path = Path?.Trim('/');
            var index = path?.IndexOf('/') ?? -1;
            return index < 0 ? null : path.Substring(index + 1);
        }
    }

    /// <summary>
    /// The whole path with '/' read as '_', else its last segment, names the target; None when
    /// neither does.
    /// </summary>
    public NavigateTo NavigateTo
    {
        get
        {
            var path = Path?.Trim('/');
            if (string.IsNullOrEmpty(path))
                return NavigateTo.None;

            if (Enum.TryParse<NavigateTo>(path.Replace('/', '_'), true, out var navigateTo) && Enum.IsDefined(navigateTo))
                return navigateTo;

            return Enum.TryParse(path.Split('/').Last(), true, out navigateTo) && Enum.IsDefined(navigateTo) ? navigateTo : NavigateTo.None;
        }
    }

    /// <summary>
    /// The property under key converted to T, or default when it is missing or does not convert.
    /// </summary>
    public T GetValueOrDefault<T>(string key)
    {
        if (key == null || Properties == null || !Properties.TryGetValue(key, out var value) || value == null)
            return default;

        try
        {
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.Parse(type, value, true) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
        }
        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException)
        {
            return default;
        }
    }
}
