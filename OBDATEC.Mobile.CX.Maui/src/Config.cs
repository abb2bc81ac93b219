/*
 * Holds configuration sections whose per-platform values are chosen by the app's provisioning
 * style. PlatformConfig<T> asks the device for that style once and keeps it in a static shared by
 * every instance with the same T. Each instance then resolves and caches its own Value on first
 * read, and the iOS variants fall back to the plain iOS value. The other classes are plain
 * settings holders, with the mParticle and Braze keys stored per platform.
 */
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Maui.Platforms.Services;

namespace OBDATEC.Mobile.CX.Maui;

public class PlatformConfig<T>
{
    private static ProvisioningStyle provisioningStyle = ProvisioningStyle.Unknown;

    private T value;
    /// <summary>
    /// A separate flag is needed because the resolved value may itself be default, such as null. It
    /// is set only after GetValue returns, so a lookup that throws is retried on the next read.
    /// </summary>
    private bool valueInitalized;

    public T Android { get; set; }
    public T iOS { get; set; }
    public T iOSAdHoc { get; set; }
    public T iOSEnterprise { get; set; }
    public T iOSAppStore { get; set; }

    /// <summary>
    /// Ignored by Newtonsoft.Json, so serializing the object does not trigger the device lookup.
    /// </summary>
    [JsonIgnore]
    public T Value
    {
        get
        {
            if (!valueInitalized)
            {
                if (provisioningStyle == ProvisioningStyle.Unknown)
                {
                    provisioningStyle = DeviceInfoProvider.Instance.GetProvisioningStyle();
                }
                value = GetValue(provisioningStyle);
                valueInitalized = true;
            }
            return value;
        }
    }

    public override string? ToString()
    {
        return Value.ToString();
    }

    /// <summary>
    /// Returns the first argument that differs from default(T), or default when all do not. For
    /// example, an iOSAdHoc of null and an iOS of "x" give "x".
    /// </summary>
    T Coalesce(params T[] values)
    {
        foreach (var value in values)
        {
            if (!IsDefault(value)) return value;
        }

        return default;
    }

    bool IsDefault(T value)
    {
        return EqualityComparer<T>.Default.Equals(value, default);
    }

    public T GetValue(ProvisioningStyle provisioningStyle)
    {
        switch (provisioningStyle)
        {
            // Android has no fallback, and Unknown or any other style reaches the throw.
            case ProvisioningStyle.Android:
                return Android;
            case ProvisioningStyle.iOSAdHoc:
                return Coalesce(iOSAdHoc, iOS);
            case ProvisioningStyle.iOSEnterprise:
                return Coalesce(iOSEnterprise, iOS);
            case ProvisioningStyle.iOSAppStore:
                return Coalesce(iOSAppStore, iOS);
            default:
                throw new Exception("Unsupported platform.");
        }
    }
}

public class mParticleConfig
{
    public PlatformConfig<string> Key { get; set; }
    public PlatformConfig<string> Secret { get; set; }
}

public class BrazeConfig
{
    public string Endpoint { get; set; }

    public PlatformConfig<string> Key { get; set; }
}

public class RadarConfig
{
    public string Key { get; set; }

    public bool TripGeofencingEnabled { get; set; }

    public bool UseRadarAPIForAutoComplete { get; set; }

    public string Endpoint { get; set; }
}

public class FirebaseDynamicLinkConfig
{
    public List<string> AppIds { get; set; }

    public string Hostname { get; set; }
}

public class AnalyticsConfig
{
    public bool mParticle { get; set; }
    public bool Firebase { get; set; }
}
