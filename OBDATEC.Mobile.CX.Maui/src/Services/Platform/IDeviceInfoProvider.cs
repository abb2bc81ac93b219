/*
 * Exposes device, app and screen facts: names, model, platform, OS and app versions, battery,
 * uptime, storage, screen size, center and density, build flags and language. It also gives app
 * identity data such as the bundle identifier, provisioning style, SHA1 signatures and store
 * links, and GetDeviceInfoAsync returns a UserDeviceInfo.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IDeviceInfoProvider
{
    string DeviceName { get; }

    string DeviceManufacturer { get; }

    string DeviceModel { get; }

    string DevicePlatform { get; }

    string OSVersion { get; }

    string AppVersion { get; }

    /// <summary>
    /// Nullable, so a missing battery reading can be reported as null.
    /// </summary>
    int? BatteryLevelPercent { get; }

    /// <summary>
    /// Qualified as Utilities.DisplayInfo to pick the type from OBDATEC.Mobile.CX.Maui.Utilities.
    /// </summary>
    Task<Utilities.DisplayInfo> GetDisplayInfoAsync();

    TimeSpan DeviceUptime { get; }

    StorageInfo StorageInfo { get; }

    Task<UserDeviceInfo> GetDeviceInfoAsync();

    string GetDeviceId();

    string GetDevicePlatform();

    string GetBundleIdentifier();

    ProvisioningStyle GetProvisioningStyle();

    string GetSystemVersion();

    string GetAppVersion();

    string GetAppVersionType();

    bool IsTrustedDevice();

    string ComponentName { get; }

    IEnumerable<string> GetSHA1Signatures();

    IEnumerable<string> GetStoreLinks();

    double Density { get; }

    double ScreenWidth { get; }

    double ScreenHeight { get; }

    double CenterX { get; }

    double CenterY { get; }

    bool IsSimulator { get; }

    bool IsEnterpriseBuild { get; }

    bool IsIOS { get; }

    bool IsAndroid { get; }

    string LocalLanguage { get; }

    /// <summary>
    /// Takes a package name and answers whether that app is installed.
    /// </summary>
    bool IsAppInstalled(string packageName);
}
