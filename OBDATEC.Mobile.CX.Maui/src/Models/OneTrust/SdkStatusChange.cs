/*
 * Maps JSON SDK status-change records, reading both statuses as enum names rather than numbers,
 * and indexes them by SDK name for lookup that ignores case. Setting the list rebuilds the index,
 * and the two lookup methods read only that index.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace OBDATEC.Mobile.CX.Maui.Models.OneTrust;

public class SdkStatusChange
{
    [JsonProperty("sdk_SdkId")]
    public string SdkSdkId { get; set; }

    [JsonProperty("sdk_Name")]
    public string SdkName { get; set; }

    [JsonProperty("sdk_Description")]
    public string SdkDescription { get; set; }

    [JsonProperty("sdk_status")]
    [JsonConverter(typeof(StringEnumConverter))]
    public SdkStatus SdkStatus { get; set; }

    [JsonProperty("parent_OptanonGroupId")]
    public string ParentOptanonGroupId { get; set; }

    [JsonProperty("parent_GroupNameMobile")]
    public string ParentGroupNameMobile { get; set; }

    [JsonProperty("parent_Status")]
    [JsonConverter(typeof(StringEnumConverter))]
    public SdkStatus ParentStatus { get; set; }
}

public class SdkStatusChanges
{
    /// <summary>
    /// Starts empty so that lookups made before Items is set return null instead of failing.
    /// </summary>
    private Dictionary<string, SdkStatusChange> cachedStatusChanges = new Dictionary<string, SdkStatusChange>(StringComparer.OrdinalIgnoreCase);
    private List<SdkStatusChange> items;

    [JsonProperty("sdk_status_changes")]
    public List<SdkStatusChange> Items
    {
        get => items;
        set
        {
            items = value;
            // A fresh map is built and swapped in whole, so the old index is replaced, not merged;
            // if two entries share a name ignoring case, such as "Foo" and "foo", the later one
            // wins.
            Dictionary<string, SdkStatusChange> map = new Dictionary<string, SdkStatusChange>(StringComparer.OrdinalIgnoreCase);
            foreach (SdkStatusChange sdkStatusChange in value)
            {
                map[sdkStatusChange.SdkName] = sdkStatusChange;
            }

            cachedStatusChanges = map;
        }
    }

    /// <summary>
    /// Returns null when no entry has that name, so a missing SDK is told apart from any real
    /// status.
    /// </summary>
    public SdkStatus? GetSdkStatus(string sdkName)
    {
        var sdkStatusChange = GetSdkStatusChange(sdkName);
        return sdkStatusChange?.SdkStatus;
    }

    public SdkStatusChange GetSdkStatusChange(string sdkName)
    {
        if (cachedStatusChanges.TryGetValue(sdkName, out SdkStatusChange sdkStatusChange))
        {
            return sdkStatusChange;
        }

        return null;
    }
}
