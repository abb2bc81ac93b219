// Stand-in for the device's part that plain net10.0 lacks: Preferences (and Android's
// SharedPreferences) and SecureStorage kept in files (folder: DEVICE_DATA_DIR, default
// <temp>/maui-device), the device's location from DEVICE_LOCATION ("latitude,longitude";
// unset: no fix), its network from this machine's interfaces, what it is (this machine,
// running the app's Android build, not phone hardware), its locale (DEVICE_LOCALE, default
// en-US) as the app's culture, its one installed package, the app, the other apps it opens
// links with (the dialer among them) and its clipboard.
using System.Globalization;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Microsoft.Maui
{
	static class DevicePart
	{
		static readonly string dir = Environment.GetEnvironmentVariable ("DEVICE_DATA_DIR") ?? Path.Combine (Path.GetTempPath (), "maui-device");
		static KeyValueFile preferences;

		static KeyValueFile Preferences => preferences ??= new KeyValueFile (Path.Combine (dir, "preferences.json"));

		internal static Android.Content.ISharedPreferences SharedPreferences (string name) => new FileSharedPreferences (Preferences, name);

		static InstalledPackages packages;

		internal static InstalledPackages Packages => packages ??= new InstalledPackages (Android.App.Application.Context.GetType ().Assembly.GetName ());

		// MAUI's platform builds supply these defaults; its SetDefault hooks are internal.
		internal static void Install ()
		{
			// Android starts the app in the device's locale.
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture =
				new CultureInfo (Environment.GetEnvironmentVariable ("DEVICE_LOCALE") ?? "en-US");
			Set (typeof (Storage.Preferences), "SetDefault", new FilePreferences (Preferences));
			Set (typeof (SecureStorage), "SetDefault", new FileSecureStorage (new KeyValueFile (Path.Combine (dir, "securestorage.json"))));
			Set (typeof (Geolocation), "SetDefault", new SettingGeolocation (Environment.GetEnvironmentVariable ("DEVICE_LOCATION")));
			Set (typeof (Connectivity), "SetCurrent", new MachineConnectivity ());
			Set (typeof (DeviceInfo), "SetCurrent", new MachineDeviceInfo ());
#pragma warning disable CS0612, CS0618
			Controls.DependencyService.Register<Controls.Internals.IFontNamedSizeService, FontNamedSizes> ();
#pragma warning restore CS0612, CS0618
			Set (typeof (ApplicationModel.AppInfo), "SetCurrent", new InstalledApp ());
			Set (typeof (Launcher), "SetDefault", new DeviceApps ());
			Set (typeof (ApplicationModel.DataTransfer.Share), "SetDefault", new ShareSheet ());
			Set (typeof (ApplicationModel.Communication.PhoneDialer), "SetDefault", new Dialer ());
			Set (typeof (ApplicationModel.DataTransfer.Clipboard), "SetDefault", new DeviceClipboard ());
		}

		static void Set (Type type, string hook, object implementation) =>
			type.GetMethod (hook, BindingFlags.NonPublic | BindingFlags.Static).Invoke (null, new[] { implementation });
	}

	// The app as the device installed it: its package name and version are its assembly's.
	sealed class InstalledPackages (AssemblyName app) : Android.Content.PM.PackageManager (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		public string Name { get; } = app.Name.ToLowerInvariant ();

		public override Android.Content.PM.PackageInfo GetPackageInfo (string packageName, Android.Content.PM.PackageInfoFlags flags) =>
			packageName == Name ? new (app.Version.ToString (3)) : throw new NameNotFoundException ();
	}

	// Android's font sizes for XAML's named sizes (FontSize="Medium").
#pragma warning disable CS0612, CS0618
	sealed class FontNamedSizes : Controls.Internals.IFontNamedSizeService
	{
		public double GetNamedSize (Controls.NamedSize size, Type targetElementType, bool useOldSizes) => size switch {
			Controls.NamedSize.Micro => 10,
			Controls.NamedSize.Medium => 17,
			Controls.NamedSize.Large => 22,
			Controls.NamedSize.Body or Controls.NamedSize.Subtitle => 16,
			Controls.NamedSize.Caption => 12,
			Controls.NamedSize.Title => 24,
			Controls.NamedSize.Header => 96,
			_ => 14,
		};
	}
#pragma warning restore CS0612, CS0618
	// The running app as Android reports it: its installed package; its settings page has no screen here.
	sealed class InstalledApp : ApplicationModel.IAppInfo
	{
		public string PackageName => DevicePart.Packages.Name;
		public string Name => PackageName;
		public string VersionString => DevicePart.Packages.GetPackageInfo (PackageName, 0).VersionName;
		public Version Version => Version.Parse (VersionString);
		public string BuildString => VersionString;
		public void ShowSettingsUI () { }
		public ApplicationModel.AppTheme RequestedTheme => ApplicationModel.AppTheme.Light;
		public ApplicationModel.AppPackagingModel PackagingModel => ApplicationModel.AppPackagingModel.Packaged;
		public ApplicationModel.LayoutDirection RequestedLayoutDirection => ApplicationModel.LayoutDirection.LeftToRight;
	}

	// Android's share sheet, with no app on the device to share to: it keeps what the app hands it.
	public sealed class ShareSheet : ApplicationModel.DataTransfer.IShare
	{
		static readonly List<ApplicationModel.DataTransfer.ShareRequestBase> shared = new ();

		public static IReadOnlyList<ApplicationModel.DataTransfer.ShareRequestBase> Shared { get { lock (shared) return shared.ToList (); } }

		static Task Keep (ApplicationModel.DataTransfer.ShareRequestBase request) { lock (shared) shared.Add (request); return Task.CompletedTask; }

		public Task RequestAsync (ApplicationModel.DataTransfer.ShareTextRequest request) => Keep (request);
		public Task RequestAsync (ApplicationModel.DataTransfer.ShareFileRequest request) => Keep (request);
		public Task RequestAsync (ApplicationModel.DataTransfer.ShareMultipleFilesRequest request) => Keep (request);
	}

	// The device's other apps as Android starts them for a link (ACTION_VIEW): a browser, the
	// dialer, mail, messages and the maps app; a link no installed app takes opens nothing, and a
	// link of the app's own host opens the app (Android.Content.AppLinks).
	// Started lists what the other apps opened, oldest first.
	public sealed class DeviceApps : ApplicationModel.ILauncher
	{
		static readonly string [] schemes = { "http", "https", "tel", "mailto", "sms", "geo" };
		static readonly List<Uri> started = new ();

		public static IReadOnlyList<Uri> Started { get { lock (started) return started.ToList (); } }

		public Task<bool> CanOpenAsync (Uri uri) => Task.FromResult (schemes.Contains (uri.Scheme.ToLowerInvariant ()));

		public async Task<bool> OpenAsync (Uri uri)
		{
			if (!await CanOpenAsync (uri))
				throw new InvalidOperationException ($"No app on the device opens {uri}");
			if (Android.Content.AppLinks.TryOpen (uri))
				return true;
			lock (started) started.Add (uri);
			return true;
		}

		public Task<bool> OpenAsync (ApplicationModel.OpenFileRequest request) => OpenAsync (new Uri (request.File.FullPath));

		public async Task<bool> TryOpenAsync (Uri uri) => await CanOpenAsync (uri) && await OpenAsync (uri);
	}

	// The phone's dialer as Android's PhoneDialer opens it: a tel: link to the dialer app (DeviceApps).
	sealed class Dialer : ApplicationModel.Communication.IPhoneDialer
	{
		public bool IsSupported => true;

		public void Open (string number) => Launcher.Default.OpenAsync (new Uri ("tel:" + number));
	}

	// The device's clipboard: it keeps the text copied last.
	sealed class DeviceClipboard : ApplicationModel.DataTransfer.IClipboard
	{
		string text;

		public bool HasText => !string.IsNullOrEmpty (text);

		public event EventHandler<EventArgs> ClipboardContentChanged;

		public Task SetTextAsync (string value)
		{
			text = value;
			ClipboardContentChanged?.Invoke (this, EventArgs.Empty);
			return Task.CompletedTask;
		}

		public Task<string> GetTextAsync () => Task.FromResult (text);
	}

	// Named containers of string values, saved as one JSON file after every change.
	sealed class KeyValueFile
	{
		readonly string path;
		readonly Dictionary<string, Dictionary<string, string>> containers;

		public KeyValueFile (string path)
		{
			this.path = path;
			containers = File.Exists (path)
				? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>> (File.ReadAllText (path))
				: new ();
		}

		public string Get (string container, string key)
		{
			lock (containers)
				return containers.TryGetValue (container, out var c) && c.TryGetValue (key, out var v) ? v : null;
		}

		public bool Update (string container, Func<Dictionary<string, string>, bool> change)
		{
			lock (containers) {
				if (!containers.TryGetValue (container, out var c))
					containers [container] = c = new ();
				var changed = change (c);
				if (changed) {
					Directory.CreateDirectory (Path.GetDirectoryName (path));
					File.WriteAllText (path, JsonSerializer.Serialize (containers));
				}
				return changed;
			}
		}
	}

	sealed class FilePreferences (KeyValueFile file) : IPreferences
	{
		public bool ContainsKey (string key, string sharedName = null) => file.Get (sharedName ?? "", key) != null;

		public void Remove (string key, string sharedName = null) => file.Update (sharedName ?? "", c => c.Remove (key));

		public void Clear (string sharedName = null) => file.Update (sharedName ?? "", c => { c.Clear (); return true; });

		public void Set<T> (string key, T value, string sharedName = null)
		{
			if (value == null) {
				Remove (key, sharedName);
				return;
			}
			var text = value switch {
				DateTime d => d.ToBinary ().ToString (CultureInfo.InvariantCulture),
				DateTimeOffset o => o.ToString ("O", CultureInfo.InvariantCulture),
				_ => Convert.ToString (value, CultureInfo.InvariantCulture),
			};
			file.Update (sharedName ?? "", c => { c [key] = text; return true; });
		}

		public T Get<T> (string key, T defaultValue, string sharedName = null)
		{
			var text = file.Get (sharedName ?? "", key);
			if (text == null)
				return defaultValue;
			if (typeof (T) == typeof (DateTime))
				return (T) (object) DateTime.FromBinary (long.Parse (text, CultureInfo.InvariantCulture));
			if (typeof (T) == typeof (DateTimeOffset))
				return (T) (object) DateTimeOffset.Parse (text, CultureInfo.InvariantCulture);
			return (T) Convert.ChangeType (text, Nullable.GetUnderlyingType (typeof (T)) ?? typeof (T), CultureInfo.InvariantCulture);
		}
	}

	// Android's SharedPreferences over the same file, one container per name.
	sealed class FileSharedPreferences (KeyValueFile file, string name) : Java.Lang.Object, Android.Content.ISharedPreferences
	{
		public string GetString (string key, string defValue) => file.Get (name, key) ?? defValue;

		public Android.Content.ISharedPreferencesEditor Edit () => new Editor (file, name);

		sealed class Editor (KeyValueFile file, string name) : Java.Lang.Object, Android.Content.ISharedPreferencesEditor
		{
			readonly Dictionary<string, string> changes = new ();

			public Android.Content.ISharedPreferencesEditor PutString (string key, string value)
			{
				changes [key] = value;
				return this;
			}

			public void Apply () => file.Update (name, c => {
				foreach (var change in changes)
					c [change.Key] = change.Value;
				return true;
			});
		}
	}

	sealed class FileSecureStorage (KeyValueFile file) : ISecureStorage
	{
		public Task<string> GetAsync (string key) => Task.FromResult (file.Get ("", key));

		public Task SetAsync (string key, string value)
		{
			file.Update ("", c => { c [key] = value; return true; });
			return Task.CompletedTask;
		}

		public bool Remove (string key) => file.Update ("", c => c.Remove (key));

		public void RemoveAll () => file.Update ("", c => { c.Clear (); return true; });
	}

	// A device that stays where DEVICE_LOCATION puts it.
	sealed class SettingGeolocation : IGeolocation
	{
		readonly Location location;

		public SettingGeolocation (string setting)
		{
			var parts = setting?.Split (',');
			if (parts?.Length == 2)
				location = new Location (double.Parse (parts [0], CultureInfo.InvariantCulture), double.Parse (parts [1], CultureInfo.InvariantCulture)) { Timestamp = DateTimeOffset.UtcNow };
		}

		public bool IsListeningForeground { get; private set; }

		public bool IsEnabled => location != null;

		public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged;

		public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed;

		public Task<Location> GetLastKnownLocationAsync () => Task.FromResult (location);

		public Task<Location> GetLocationAsync (GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult (location);

		public Task<bool> StartListeningForegroundAsync (GeolocationListeningRequest request)
		{
			IsListeningForeground = true;
			if (location != null)
				LocationChanged?.Invoke (this, new GeolocationLocationChangedEventArgs (location));
			return Task.FromResult (true);
		}

		public void StopListeningForeground () => IsListeningForeground = false;
	}

	sealed class MachineConnectivity : IConnectivity
	{
		// Loopback alone is no network.
		public NetworkAccess NetworkAccess => NetworkInterface.GetIsNetworkAvailable () ? NetworkAccess.Internet : NetworkAccess.None;

		public IEnumerable<ConnectionProfile> ConnectionProfiles =>
			NetworkInterface.GetAllNetworkInterfaces ()
				.Where (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.Select (n => n.NetworkInterfaceType switch {
					NetworkInterfaceType.Ethernet => ConnectionProfile.Ethernet,
					NetworkInterfaceType.Wireless80211 => ConnectionProfile.WiFi,
					_ => ConnectionProfile.Unknown,
				})
				.Distinct ();

		public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
	}

	sealed class MachineDeviceInfo : IDeviceInfo
	{
		public string Model => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
		public string Manufacturer => "";
		public string Name => Environment.MachineName;
		public string VersionString => Environment.OSVersion.VersionString;
		public Version Version => Environment.OSVersion.Version;
		public DevicePlatform Platform => DevicePlatform.Android;
		public DeviceIdiom Idiom => DeviceIdiom.Phone;
		public DeviceType DeviceType => DeviceType.Virtual;
	}

}
