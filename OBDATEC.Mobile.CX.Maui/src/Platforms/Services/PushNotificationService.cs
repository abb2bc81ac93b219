/*
 * Registers the device for push notifications on Android. It asks for the notification permission
 * where needed, fetches a Firebase Messaging token, updates Braze for a signed-in user, and sends
 * the token to the account service. The OS returns the permission result asynchronously, so
 * RequestPushPermissionsFromUserAsync subscribes to a messenger message and waits on
 * pushPermissionRequestCompleteTcs, which OnPermissionRequestComplete completes.
 * GetPushNotificationPermissionStatusAsync combines a secure-storage flag, written before every
 * request, with the system's notifications-enabled setting. The constructor creates the
 * notification channel through the current activity.
 */
using System.Text.Json;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Dtos;
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Extensions;
using Android.Graphics;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Firebase.Messaging;
using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Utilities;
using Platform = Microsoft.Maui.ApplicationModel.Platform;
using Color = Android.Graphics.Color;
using PermissionStatus = Microsoft.Maui.ApplicationModel.PermissionStatus;
using AndroidXCore = AndroidX.Core.App.ActivityCompat;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services;

public class PushNotificationService : BasePushNotificationService
{
	private readonly ISecurityContextProvider securityContext;
	private readonly IAccountService accountService;
	private readonly IBrazeService brazeService;
	private readonly IMessengerProvider messengerProvider;
	private readonly ISecureStorageProvider secureStorage;
	/// <summary>
	/// Completed only by OnPermissionRequestComplete and replaced each time the dialog is
	/// requested.
	/// </summary>
	private TaskCompletionSource<bool> pushPermissionRequestCompleteTcs;

	public PushNotificationService(ISecurityContextProvider securityContext,
		IAccountService accountService, IBrazeService brazeService,
		IMessengerProvider messengerProvider, ISecureStorageProvider secureStorage)
	{
		this.securityContext = securityContext;
		this.accountService = accountService;
		this.brazeService = brazeService;
		this.messengerProvider = messengerProvider;
		this.secureStorage = secureStorage;
		CreatePushNotificationChannel();
	}

	/// <summary>
	/// Returns the token, or null when a signed-in user has push off, permission isn't granted, no
	/// token is obtained or registration fails. The user check runs again after the prompt, and
	/// there a signed-in user whose flag is null also gets null, because "?? false" treats null as
	/// off. A session that isn't valid skips both user checks.
	/// </summary>
	public override async Task<string> RegisterDeviceForPushAsync(object token = null)
	{
		if (securityContext.IsSessionValid)
		{
			if (securityContext.User?.IsPushNotificationEnabled == false)
			{
				return null;
			}
		}
		
		if (!await RequestPushPermissionsFromUserAsync() || 
		    (securityContext.IsSessionValid && !(securityContext.User?.IsPushNotificationEnabled ?? false)))
		{
			return null;
		}
		
		string firebaseToken = null;
		await MainThread.InvokeOnMainThreadAsync(async () =>
		{
			var nativeToken = await FirebaseMessaging.Instance.GetToken();
			firebaseToken = nativeToken?.ToString();
		});

		if (string.IsNullOrEmpty(firebaseToken))
		{
			return null;
		}

		// IsRequestingPushToken is reset on both the success and failure paths of the
		// account-service registration below.
		IsRequestingPushToken = true;

		// Authenticated just needs to update Braze user
		if (securityContext.IsSessionValid)
		{
			await brazeService.RegisterPushNotificationTokenAsync(firebaseToken);
			brazeService.UpdateUserPushNotificationSubscriptionStatus(true);
		}
		
		try
		{
			var pushNotificationModel = new PushRegistrationRequest
			{
				DeviceToken = firebaseToken,
				Platform = PlatformType.Android
			};

			await accountService.RegisterPushNotificationAsync(pushNotificationModel)
				.ConfigureAwait(false);

			IsRequestingPushToken = false;
			return firebaseToken;
		}
		catch (Exception e)
		{
			// Any exception that isn't an AppException is logged with ErrorCode.Unknown, and the
			// method returns null instead of rethrowing.
			var appEx = e as AppException;
			var code = appEx == null || appEx.ErrorCode == ErrorCode.Unknown ? ErrorCode.Unknown : appEx.ErrorCode;
			global::Android.Util.Log.Error("Obleno", $@"ErrorCode {code}: {e.Message} StackTrace: {e.StackTrace}");
			IsRequestingPushToken = false;
			return null;
		}
	}
	
	/// <summary>
	/// The storage flag is written before any check so GetPushNotificationPermissionStatusAsync
	/// knows a request was attempted. Below API 33 there is no runtime notification permission, so
	/// the result is true. On API 33 and later, it is true if already granted, false if a rationale
	/// is due, and otherwise the dialog's result.
	/// </summary>
	private async Task<bool> RequestPushPermissionsFromUserAsync()
	{
		await secureStorage.StoreValueAsync("PushNotificationPermissionKey", true);
		if ((int)Build.VERSION.SdkInt < 33)
		{
			return true;
		}

		if(ContextCompat.CheckSelfPermission(Platform.CurrentActivity, global::Android.Manifest.Permission.PostNotifications) 
		   != Permission.Granted)
		{
			if (!AndroidXCore.ShouldShowRequestPermissionRationale(Platform.CurrentActivity,
				    global::Android.Manifest.Permission.PostNotifications))
			{
				string[] permissions = { global::Android.Manifest.Permission.PostNotifications };
				// The subscription is made before the request is sent, so the result message can't
				// arrive unheard.
				messengerProvider.Subscribe<PermissionRequestCompleteMessage>(this, OnPermissionRequestComplete);
				pushPermissionRequestCompleteTcs = new TaskCompletionSource<bool>();
				// The request code must match the one checked in OnPermissionRequestComplete.
				AndroidXCore.RequestPermissions(Platform.CurrentActivity, permissions, Constants.AndroidPushPermissionRequestCode);
				return await pushPermissionRequestCompleteTcs.Task;
			}

			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Unsubscribes on the first message whatever its request code; only a message with the push
	/// request code completes the task.
	/// </summary>
	private void OnPermissionRequestComplete(object sender, PermissionRequestCompleteMessage args)
	{
		messengerProvider.Unsubscribe<PermissionRequestCompleteMessage>(this);
		if (args.RequestResult.PermissionRequestCode == Constants.AndroidPushPermissionRequestCode)
		{
			pushPermissionRequestCompleteTcs.SetResult(args.RequestResult.IsGranted);
		}
	}

	/// <summary>
	/// Turns off the Braze subscription before deregistering with the account service, and passes
	/// isLogout through.
	/// </summary>
	public override async Task DeregisterDevicePushTokenAsync(bool isLogout = false)
	{
		brazeService.UpdateUserPushNotificationSubscriptionStatus(false);
		await accountService.DeregisterPushNotificationAsync(isLogout);
	}

	/// <summary>
	/// Returns Unknown when no request was ever stored and notifications are off, Granted whenever
	/// notifications are enabled, and Denied when a request was stored but notifications are off.
	/// </summary>
	public override async Task<PermissionStatus> GetPushNotificationPermissionStatusAsync()
	{
		var prevRequestRegistered =
			await secureStorage.GetValueAsync<bool>("PushNotificationPermissionKey");
		
		var checkNotificationStatus = NotificationManagerCompat.From(Platform.CurrentActivity)
			.AreNotificationsEnabled();
		
		if (!prevRequestRegistered && !checkNotificationStatus)
		{
			return PermissionStatus.Unknown;
		}

		if (checkNotificationStatus)
		{
			return PermissionStatus.Granted;
		}

		return PermissionStatus.Denied;
	}

	public override async Task<bool> IsPushNotificationEnabledAsync()
	{
		var status = await GetPushNotificationPermissionStatusAsync();
		return status == PermissionStatus.Granted;
	}

	/// <summary>
	/// Notification channels exist only from Android 8 (BuildVersionCodes.O), so older versions
	/// return without creating one.
	/// </summary>
	private void CreatePushNotificationChannel()
	{
		if (Build.VERSION.SdkInt < BuildVersionCodes.O)
		{
			return;
		}

		var notificationManager =
			(NotificationManager)Platform.CurrentActivity.GetSystemService(
				Context.NotificationService);

		NotificationChannel channel = new NotificationChannel(
			"wb_channel_01",
			"Obleno",
			NotificationImportance.Default);

		channel.EnableLights(true);
		channel.LightColor = Color.ParseColor("#FE7800");
		channel.SetShowBadge(true);
		channel.EnableVibration(true);
		channel.LockscreenVisibility = NotificationVisibility.Public;

		notificationManager.CreateNotificationChannel(channel);
	}
}
