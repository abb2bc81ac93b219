namespace OBDATEC.Mobile.CX.Util;

/// <summary>
/// How an AsyncDictionaryCache keeps its entries: for TimeToLive after they are added (or last
/// read, with ExtendExpirationOnUse) when ExpiredItemRemovalEnabled, and at most MaxEntries of
/// them (0 for no limit).
/// </summary>
public class AsyncDictionaryCacheSettings
{
    public bool ExpiredItemRemovalEnabled { get; set; }
    public bool ExtendExpirationOnUse { get; set; }
    public TimeSpan TimeToLive { get; set; }
    public int MaxEntries { get; set; }
}
