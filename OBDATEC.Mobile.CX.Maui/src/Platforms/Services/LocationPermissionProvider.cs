/*
 * Works out whether Android's location permission dialogs can still be shown, reports the
 * foreground and background location status, and runs the request sequence.
 * GetLocationPermissionStatuses starts from the base class's system statuses. When both read
 * Denied but no rationale is pending, it rewrites them to Unknown so callers treat them as never
 * asked. CheckCanRequestPermissions reads that adjusted status, the rationale flags and a
 * background-request flag kept by the base class. RequestLocationPermissions calls it first, asks
 * for when-in-use before always access, and returns a freshly read status. RequestPermissionAsync
 * sets the background-request flag that GetHasSystemFulfilledBackgroundRequest later reads.
 */
using Android.OS;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using AndroidPermissions = Microsoft.Maui.ApplicationModel.Permissions;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using Microsoft.Maui.ApplicationModel;
using AndroidPermission = Android.Content.PM.Permission;
using AndroidX.Core.Content;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services;

public class LocationPermissionProvider : BaseLocationPermissionsProvider 
{
	/// <summary>
	/// These API levels are compared against Build.VERSION.SdkInt: 29 is Android 10 and 30 is
	/// Android 11, so a check of "&gt; ANDROID_11_API_LEVEL" means Android 12 and later.
	/// </summary>
	private const int ANDROID_10_API_LEVEL = 29;
	private const int ANDROID_11_API_LEVEL = 30;
	
	
	public LocationPermissionProvider(IPreferencesProvider preferencesProvider) 
		: base(preferencesProvider)
	{
	}
	
	/// <summary>
	/// Returns true only when showing the system dialog could still change the outcome. The checks
	/// run in this order: background mode without declared background permissions fails; denied
	/// location services are handled next; a first-time request (both Unknown) passes; then comes a
	/// background upgrade after foreground was granted. Anything else, such as both Granted or
	/// foreground Denied, gives false.
	/// </summary>
	public override async Task<bool> CheckCanRequestPermissions(LocationAccessMode accessMode)
	{
		LocationPermissionStatus locationPermissionStatus = await GetLocationPermissionStatuses();

		if (accessMode == LocationAccessMode.Background && 
                    !locationPermissionStatus.AreBackgroundPermissionsDeclared)
		{
			return false;
		}
		
		if (locationPermissionStatus.AreLocationServicesDenied)
		{
			// With denied services, Android 12 and later with no pending when-in-use rationale
			// returns true. For example, SdkInt 31 with ShouldShowRationale false gives true,
			// while SdkInt 30 gives false.
			if ((int)Build.VERSION.SdkInt > ANDROID_11_API_LEVEL &&
                    !AndroidPermissions.ShouldShowRationale<AndroidPermissions.LocationWhenInUse>())
			{
				return true;
			}

			return false;
		}
		
		// Always return true for first time permission requests
		if (locationPermissionStatus.ForegroundAccessStatus == PermissionStatus.Unknown
		    && locationPermissionStatus.BackgroundAccessStatus == PermissionStatus.Unknown)
		{
			return true;
		}

		if (accessMode == LocationAccessMode.Background &&
		    locationPermissionStatus.ForegroundAccessStatus == PermissionStatus.Granted
		    && locationPermissionStatus.BackgroundAccessStatus == PermissionStatus.Denied)
		{
			// On Android 10 without a background rationale, or on Android 11 and later, the answer
			// is whether a background request has not yet been recorded as fulfilled. Once
			// RequestPermissionAsync logs it, this branch returns false.
			if ((global::Android.OS.Build.VERSION.SdkInt == (global::Android.OS.BuildVersionCodes)ANDROID_10_API_LEVEL &&
			     !AndroidPermissions.ShouldShowRationale<AndroidPermissions.LocationAlways>()) ||
			    (int)Build.VERSION.SdkInt >= ANDROID_11_API_LEVEL)
			{
				var hasFulfilledRequest = await GetHasSystemFulfilledBackgroundRequest();
				return !hasFulfilledRequest;
			}
            
			// Reached on Android 10 with a background rationale pending, which gives false, or
			// below Android 10, where a pending rationale blocks the request.
			return !AndroidPermissions.ShouldShowRationale<AndroidPermissions.LocationAlways>();
		}

		return false;
	}


	/// <summary>
	/// Only the case where both statuses read Denied is adjusted. Each version branch below resets
	/// both to Unknown when its rationale conditions show the dialog can still appear, so
	/// CheckCanRequestPermissions treats that as a first request.
	/// </summary>
	public override async Task<LocationPermissionStatus> GetLocationPermissionStatuses()
	{
		var systemPermissionStatus = await GetPermissionStatusesFromSystem();

		if (systemPermissionStatus.ForegroundAccessStatus == PermissionStatus.Denied
		    && systemPermissionStatus.BackgroundAccessStatus == PermissionStatus.Denied)
		{
			bool shouldShowBackgroundRationale =
				AndroidPermissions.ShouldShowRationale<AndroidPermissions.LocationAlways>();
            
			bool shouldShowForegroundRationale =
				AndroidPermissions.ShouldShowRationale<AndroidPermissions.LocationWhenInUse>();

			// On Android 12 and later, the reset happens only when neither coarse nor fine
			// location is granted natively; if either one is granted, the Denied values stand.
			if ((int)Build.VERSION.SdkInt > ANDROID_11_API_LEVEL
			    && !shouldShowForegroundRationale)
			{
				var nativeForegroundStatus = GetNativeForegroundPermissionStatus();
				if (nativeForegroundStatus.CoarseLocationStatus == AndroidPermission.Denied
				    && nativeForegroundStatus.FineLocationStatus == AndroidPermission.Denied)
				{
					systemPermissionStatus.ForegroundAccessStatus 
						= systemPermissionStatus.BackgroundAccessStatus
							= PermissionStatus.Unknown;
				}
			}
			else if (global::Android.OS.Build.VERSION.SdkInt ==
			         (global::Android.OS.BuildVersionCodes)ANDROID_11_API_LEVEL 
			         && !shouldShowForegroundRationale)
			{
				systemPermissionStatus.ForegroundAccessStatus 
					= systemPermissionStatus.BackgroundAccessStatus
						= PermissionStatus.Unknown;
			}
			else if ((int)Build.VERSION.SdkInt <= ANDROID_10_API_LEVEL
			         && !shouldShowBackgroundRationale && !shouldShowForegroundRationale)
			{
				// when user denies the permission, it basically says "only this time" to the location access dialog
				systemPermissionStatus.ForegroundAccessStatus 
					= systemPermissionStatus.BackgroundAccessStatus
					= PermissionStatus.Unknown;
			}
		}

		return systemPermissionStatus;
	}

	/// <summary>
	/// Sets IsCurrentlyRequestingPermissions for the sequence and clears it on both return paths.
	/// Background mode requests when-in-use first and asks for always access only once when-in-use
	/// is Granted; Foreground mode stops after when-in-use. The result is always re-read through
	/// GetLocationPermissionStatuses rather than built from the request results.
	/// </summary>
	public override async Task<LocationPermissionStatus> RequestLocationPermissions(
		LocationAccessMode accessMode = LocationAccessMode.Background)
	{
		IsCurrentlyRequestingPermissions = true;
		// recheck if we can actually request
		bool canRequestAgain = await CheckCanRequestPermissions(accessMode);

		if (!canRequestAgain)
		{
			IsCurrentlyRequestingPermissions = false;
			return await GetLocationPermissionStatuses();
		}

		var whenInUseStatus =
			await AndroidPermissions.CheckStatusAsync<AndroidPermissions.LocationWhenInUse>();

		if (whenInUseStatus != PermissionStatus.Granted)
		{
			whenInUseStatus = await RequestPermissionAsync(
				AndroidPermissions.RequestAsync<AndroidPermissions.LocationWhenInUse>, accessMode);
		}

		var backgroundAccess =
			await AndroidPermissions.CheckStatusAsync<AndroidPermissions.LocationAlways>();

		if (accessMode == LocationAccessMode.Background)
		{
			// On Android 12 and later, fine Denied with coarse Granted means only approximate
			// location was given, so when-in-use is requested a second time before the background
			// step.
			if ((int)Build.VERSION.SdkInt > ANDROID_11_API_LEVEL
			    && whenInUseStatus != PermissionStatus.Granted)
			{
				var nativeForegroundStatus = GetNativeForegroundPermissionStatus();
				if (nativeForegroundStatus.FineLocationStatus == AndroidPermission.Denied
				    && nativeForegroundStatus.CoarseLocationStatus == AndroidPermission.Granted)
				{
					whenInUseStatus = await RequestPermissionAsync(AndroidPermissions.RequestAsync<AndroidPermissions.LocationWhenInUse>, accessMode
					);
				}
			}

			if (whenInUseStatus == PermissionStatus.Granted
			    && backgroundAccess != PermissionStatus.Granted)
			{
				backgroundAccess = await RequestPermissionAsync(
					AndroidPermissions.RequestAsync<AndroidPermissions.LocationAlways>, accessMode);
			}
		}

		IsCurrentlyRequestingPermissions = false;
		return await GetLocationPermissionStatuses();
	}

	/// <summary>
	/// The request callback runs on the main thread. Any non-granted request made in background
	/// mode, including the when-in-use one, is logged as a fulfilled background request on Android
	/// 10 without a rationale or on Android 11 and later. That log makes later
	/// CheckCanRequestPermissions calls return false for the background upgrade on those versions.
	/// </summary>
	protected override async Task<PermissionStatus> RequestPermissionAsync(
		Func<Task<PermissionStatus>> permissionRequest, LocationAccessMode accessMode)
	{
		PermissionStatus permissionStatus =
			await MainThread.InvokeOnMainThreadAsync(permissionRequest);

		if (accessMode == LocationAccessMode.Background && permissionStatus !=
		    PermissionStatus.Granted)
		{
			if ((global::Android.OS.Build.VERSION.SdkInt == (global::Android.OS.BuildVersionCodes)ANDROID_10_API_LEVEL &&
			     !AndroidPermissions.ShouldShowRationale<AndroidPermissions.LocationAlways>()) ||
			    (int)Build.VERSION.SdkInt >= ANDROID_11_API_LEVEL)
			{
				await LogBackgroundRequestFulfilled(true);
			}
		}

		return permissionStatus;
	}

	/// <summary>
	/// Checks coarse and fine location separately against the current activity through
	/// ContextCompat, because the status checks above do not tell the two apart.
	/// </summary>
	private ForegroundLocationPermissionStatus GetNativeForegroundPermissionStatus()
	{
		var activity = Platform.CurrentActivity;
		AndroidPermission coarseLocationCheckStatus =
			ContextCompat.CheckSelfPermission(activity, global::Android.Manifest.Permission.AccessCoarseLocation);

		AndroidPermission fineLocationCheckStatus =
			ContextCompat.CheckSelfPermission(activity, global::Android.Manifest.Permission.AccessFineLocation);

		return new ForegroundLocationPermissionStatus
		{
			CoarseLocationStatus = coarseLocationCheckStatus,
			FineLocationStatus = fineLocationCheckStatus
		};
	}
}
