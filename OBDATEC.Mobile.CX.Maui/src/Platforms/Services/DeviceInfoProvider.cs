/*
 * Provides device, app and display facts for Android through IDeviceInfoProvider. Device identity
 * comes from the MAUI device info, version and signing data come from the PackageManager, battery,
 * storage and uptime come from OS calls, and a device id is kept in preferences. The SHA-1 signing
 * digests and the trusted-device result are worked out on first use and kept in fields for the
 * life of the instance. GetDeviceInfoAsync combines the id, device names, time zone and current
 * location into one UserDeviceInfo. Display sizes are given in device-independent units and are
 * read on the main thread when the caller is on another thread.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Util;
using Java.Security;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Geolocation;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Util;
using PackageInfo = Android.Content.PM.PackageInfo;
using PackageManager = Android.Content.PM.PackageManager;
using Application = Android.App.Application;
using DisplayInfo = OBDATEC.Mobile.CX.Maui.Utilities.DisplayInfo;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services
{
    public class DeviceInfoProvider : IDeviceInfoProvider
    {
        /// <summary>
        /// Created on first access by the private constructor, which assigns no fields, so only
        /// members that do not read the injected services work through this instance.
        /// </summary>
        public static DeviceInfoProvider Instance => _lazyDeviceInfoProvider.Value;

        private readonly IGeolocationProvider geolocation;
        private readonly ISecureStorageProvider secureStorage;
        private readonly Microsoft.Maui.Devices.IDeviceInfo deviceInfo;
        private readonly Microsoft.Maui.Devices.IDeviceDisplay deviceDisplay;
        private readonly IAppSettings appSettings;

        /// <summary>
        /// Filled by the first GetSHA1Signatures call and returned as is afterwards.
        /// </summary>
        private List<string> signatures;
        /// <summary>
        /// Stays null until IsTrustedDevice first runs the checks, and then holds that result.
        /// </summary>
        private bool? isTrustedDevice;

        private static readonly Lazy<DeviceInfoProvider> _lazyDeviceInfoProvider = new Lazy<DeviceInfoProvider>(() => new DeviceInfoProvider());

        private DeviceInfoProvider()
        {
        }

        public DeviceInfoProvider(IGeolocationProvider geolocation, ISecureStorageProvider secureStorage, Microsoft.Maui.Devices.IDeviceInfo deviceInfo, Microsoft.Maui.Devices.IDeviceDisplay deviceDisplay, IAppSettings appSettings)
        {
            this.geolocation = geolocation;
            this.secureStorage = secureStorage;
            this.deviceInfo = deviceInfo;
            this.deviceDisplay = deviceDisplay;
            this.appSettings = appSettings;
        }

        public string DeviceName => deviceInfo.Name;

        public string DeviceManufacturer => deviceInfo.Manufacturer;

        public string DeviceModel => deviceInfo.Model;

        public string DevicePlatform => deviceInfo.Platform.ToString();

        public string OSVersion => deviceInfo.VersionString;

        /// <summary>
        /// Reads the VersionName of this app's own package, the same value GetAppVersion returns.
        /// </summary>
        public string AppVersion => Application.Context.PackageManager.GetPackageInfo(GetPackageName(), PackageInfoFlags.Configurations).VersionName;

        public bool IsSimulator => deviceInfo.DeviceType == global::Microsoft.Maui.Devices.DeviceType.Virtual;

        public int? BatteryLevelPercent
        {
            get
            {
                var ifilter = new IntentFilter(Intent.ActionBatteryChanged);
                // Registering with a null receiver subscribes to nothing and only returns the last
                // sticky battery broadcast.
                Intent batteryStatus = Application.Context.RegisterReceiver(null, ifilter);
                // The raw "level" extra is returned, and -1 is returned when the broadcast has no
                // such extra.
                return batteryStatus.GetIntExtra("level", -1);
            }
        }

        /// <summary>
        /// ElapsedRealtime counts milliseconds since boot, including time spent in deep sleep.
        /// </summary>
        public TimeSpan DeviceUptime => TimeSpan.FromMilliseconds(SystemClock.ElapsedRealtime());

        public StorageInfo StorageInfo
        {
            get
            {
                var storageStats = new StatFs(global::Android.OS.Environment.DataDirectory.Path);
                // Size is block count times block size; for example, 1,000,000 blocks of 4096
                // bytes give 4,096,000,000 bytes. Free space counts only the blocks available to
                // the app.
                var totalBytes = storageStats.BlockCountLong * storageStats.BlockSizeLong;
                var freeBytes = storageStats.AvailableBlocksLong * storageStats.BlockSizeLong;
                // StorageInfo takes the free bytes first and the total second.
                return new StorageInfo((ulong)freeBytes, (ulong)totalBytes);
            }
        }

        public string ComponentName => "Android application";

        #region Methods

        public IEnumerable<string> GetStoreLinks()
        {
            var packageName = GetPackageName();
            // The first link uses the market scheme, which the store app handles; the second is
            // the store's web page in English. Both are built from this app's package name.
            yield return $"market://details?id={packageName}";
            yield return $"https://play.google.com/store/apps/details?id={packageName}&hl=en_US";
        }

        public string GetAppVersion()
             => Application.Context.PackageManager.GetPackageInfo(GetPackageName(), PackageInfoFlags.Configurations).VersionName;

        /// <summary>
        /// The version type is appended with no separator; for example, version "2.4.1" and type
        /// "beta" give "2.4.1beta". A blank type is skipped.
        /// </summary>
        public string GetAppVersionType()
        {
            var stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append(GetAppVersion());
            var appVersionType = appSettings.VersionType;
            if (!string.IsNullOrWhiteSpace(appVersionType))
            {
                stringBuilder.Append(appVersionType);
            }

            return stringBuilder.ToString();
        }

        public string GetBundleIdentifier()
            => GetPackageName();

        /// <summary>
        /// Looks in order at the id saved under "AndroidDeviceId", then the system Android ID, then
        /// a new GUID. A value from either of the last two is saved, so later calls return the same
        /// id even if the Android ID changes.
        /// </summary>
        public string GetDeviceId()
        {
            var preferenceManager = new PreferenceManager(Application.Context);

            var deviceId = preferenceManager.GetString("AndroidDeviceId", null);
            Log.Error("AndroidDeviceId", ":" + deviceId);
            if (string.IsNullOrWhiteSpace(deviceId))
            {
                try
                {
                    // A failed lookup becomes null, so the GUID fallback below applies.
                    deviceId = Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
                }
                catch
                {
                    deviceId = null;
                }

                if (string.IsNullOrWhiteSpace(deviceId))
                {
                    deviceId = Guid.NewGuid().ToString();
                }

                preferenceManager.Edit("AndroidDeviceId", deviceId);
            }
            return deviceId;
        }

        public async Task<UserDeviceInfo> GetDeviceInfoAsync()
        {
            // The initializer calls GetDeviceId first, then awaits the location lookup before the
            // object is returned.
            var deviceInfo = new UserDeviceInfo()
            {
                DeviceId = GetDeviceId(),
                ManufacturerName = DeviceManufacturer,
                ModelName = DeviceModel,
                CustomName = DeviceName,
                LocationInfo = new DeviceLocationInfo()
                {
                    TimeZoneName = TimeZoneHelper.GetCurrentTimeZoneName(),
                    Coordinates = await geolocation.GetCurrentLocationAsync()
                }
            };
            return deviceInfo;
        }

        public string GetDevicePlatform()
            => "Android";

        public Task<DisplayInfo> GetDisplayInfoAsync()
        {
            // On the main thread the display is read at once; otherwise the read is posted to the
            // main thread and the task completes from there.
            if (MainThread.IsMainThread)
            {
                // Sizes are cut to whole units, and width greater than height means landscape; for
                // example, 1080×2400 pixels at density 2.625 give 411×914, portrait.
                return Task.FromResult(new DisplayInfo((int)ScreenWidth, (int)ScreenHeight, ScreenWidth > ScreenHeight, Density));
            }

            var tcs = new TaskCompletionSource<DisplayInfo>();
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
            {
                var displayInfo = new DisplayInfo((int)ScreenWidth, (int)ScreenHeight, ScreenWidth > ScreenHeight, Density);
                tcs.TrySetResult(displayInfo);
            });
            return tcs.Task;
        }

        public ProvisioningStyle GetProvisioningStyle()
            => ProvisioningStyle.Android;

        public IEnumerable<string> GetSHA1Signatures()
        {
            if (signatures == null)
            {
                // ToList runs the lazy digest sequence once, so the cache holds an empty list
                // rather than null when no signatures are found.
                signatures = GetSHA1PackageSignatureDigests(GetPackageName()).ToList();
            }

            return signatures;
        }

        public string GetSystemVersion()
            => global::Android.OS.Build.VERSION.Release;

        public bool IsTrustedDevice()
        {
            if (!isTrustedDevice.HasValue)
            {
                // Trusted only when none of the root paths exist, the device is not emulated, and
                // the user is the system user; for example, a rooted phone gives false. Changes
                // made after the first call are not seen.
                isTrustedDevice = !(IsRooted() || IsEmulated() || !IsSystemUser());
            }

            return isTrustedDevice!.Value;
        }

        #endregion

        #region Properties

        public double Density => deviceDisplay.MainDisplayInfo.Density;

        /// <summary>
        /// Pixels divided by density give device-independent units, as do ScreenHeight and the
        /// center values derived from them.
        /// </summary>
        public double ScreenWidth => deviceDisplay.MainDisplayInfo.Width / Density;

        public double ScreenHeight => deviceDisplay.MainDisplayInfo.Height / Density;

        public double CenterX => ScreenWidth / 2;

        public double CenterY => ScreenHeight / 2;

        #endregion

        #region Private Methods

        /// <summary>
        /// Yields digests lazily, skipping signatures whose digest failed or came back empty; null
        /// or empty signature lists give an empty sequence.
        /// </summary>
        private IEnumerable<string> GetSHA1PackageSignatureDigests(string packageName)
        {
            IList<global::Android.Content.PM.Signature> signatures = GetPackageSignatures(packageName);
            if (signatures != null && signatures.Any())
            {
                foreach (var signature in signatures)
                {
                    var digest = GetSHA1SignatureDigest(signature);
                    if (!string.IsNullOrEmpty(digest))
                    {
                        yield return digest;
                    }
                }
            }
        }

        private IList<global::Android.Content.PM.Signature> GetPackageSignatures(string packageName)
        {
            try
            {
                var packageManager = Application.Context.PackageManager;
                // On API 28 and later, signing data comes from SigningInfo; older versions fall
                // back to the Signatures field of the package info.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                {
                    var packageInfo = packageManager.GetPackageInfo(packageName, PackageInfoFlags.SigningCertificates);
                    if (packageInfo?.SigningInfo != null)
                    {
                        if (packageInfo.SigningInfo.HasMultipleSigners)
                        {
                            // With several signers, the current APK signers are returned; with one
                            // signer, its full certificate history is returned, including rotated
                            // older certificates.
                            return packageInfo.SigningInfo.GetApkContentsSigners();
                        }
                        else
                        {
                            return packageInfo.SigningInfo.GetSigningCertificateHistory();
                        }
                    }
                }
                else
                {
                    var x = packageManager.GetPackageInfo(packageName, PackageInfoFlags.Signatures)?.Signatures;
                    return x;
                }
            }
            catch
            {
            }

            // Reached when SigningInfo is missing or any call throws; the caller treats null as
            // having no signatures.
            return null;
        }

        private string GetSHA1SignatureDigest(global::Android.Content.PM.Signature signature)
        {
            try
            {
                if (signature != null)
                {
                    var digest = MessageDigest.GetInstance("SHA1");
                    // The SHA-1 bytes of the certificate become upper-case hex pairs joined by
                    // colons; for example, bytes 0x0A and 0x1B give "0A:1B".
                    return ByteArrayToString(digest.Digest(signature.ToByteArray()));
                }
            }
            catch
            {
            }

            return null;
        }

        private string ByteArrayToString(byte[] bytes)
            => BitConverter.ToString(bytes).Replace("-", ":");

        private string GetPackageName() => Application.Context.PackageName;

        private bool IsSystemUser()
        {
            try
            {
                // A failed lookup counts as the system user, so an error here does not mark the
                // device untrusted.
                return ((global::Android.OS.UserManager)Application.Context.GetSystemService(Context.UserService)).IsSystemUser;
            }
            catch
            {
                return true;
            }
        }

        private bool IsEmulated()
        {
            // A virtual device type is enough; otherwise the device counts as emulated when either
            // listed folder exists.
            if (deviceInfo.DeviceType == global::Microsoft.Maui.Devices.DeviceType.Virtual)
                return true;

            var knownPaths = new List<string>() { "/mnt/windows/BstSharedFolder", System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "windows", "BstSharedFolder") };
            return DirectoryExists(knownPaths);
        }

        private bool IsRooted()
        {
            var knownPaths = new List<string>()
                                    {
                                        "/system/bin/su",
                                        "/system/xbin/su",
                                        "/sbin/su",
                                        "/system/su",
                                        "/system/bin/.ext/.su",
                                        "/system/usr/we-need-root/su-backup",
                                        "/system/xbin/mu"
                                    };
            // Any listed path that exists marks the device as rooted.
            return FileExists(knownPaths);
        }

        private bool FileExists(IEnumerable<string> filenames)
        {
            if (filenames == null)
            {
                return false;
            }

            // A null list gives false. Any stops at the first path found, and a path that throws
            // counts as absent.
            return filenames.Any(f => FileExists(f));
        }

        private bool FileExists(string filename)
        {
            try
            {
                return System.IO.File.Exists(filename);
            }
            catch
            {
                return false;
            }
        }

        private bool DirectoryExists(IEnumerable<string> paths)
        {
            if (paths == null)
            {
                return false;
            }

            // As with files, a null list gives false and a directory that throws on lookup counts
            // as absent.
            return paths.Any(f => DirectoryExists(f));
        }

        private bool DirectoryExists(string path)
        {
            try
            {
                return System.IO.Directory.Exists(path);
            }
            catch
            {
                return false;
            }
        }

        public bool IsEnterpriseBuild => false;

        public bool IsIOS => false;

        public bool IsAndroid => true;

        /// <summary>
        /// The language code of the default Java locale, without the region part.
        /// </summary>
        public string LocalLanguage => Java.Util.Locale.Default.Language;


        #endregion

        public bool IsAppInstalled(string packageName)
        {
            try
            {
                // The lookup throws NameNotFoundException for a package that is not installed, and
                // that is the only case that returns false.
                Application.Context.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException ex)
            {
                return false;
            }
        }
    }
}
