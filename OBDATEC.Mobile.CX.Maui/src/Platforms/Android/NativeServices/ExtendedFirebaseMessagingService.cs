/*
 * Receives Firebase push messages and token refreshes, and re-registers the device for a new
 * nonempty token when push is enabled. An incoming message is first offered to the Braze handler
 * while the session is valid. Otherwise its data pairs are logged, a nonempty message value is
 * required, and its type, payload and deep link are gathered into a PushNotificationInfo.
 * DisplayNotification then wraps that in an intent for MainActivity inside a PendingIntent, and
 * BuildPushForIntent turns it into the notification posted to the system.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Gms.Extensions;
using Android.Graphics;
using Android.Net;
using Android.Util;
using AndroidX.Core.App;
using Firebase.Messaging;
using System;
using System.Text;
using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Handlers;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Services;
using Com.Braze.Push;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.NativeServices
{
    /// <summary>
    /// When receiving push messages while the app is in the foreground, it is up to the app to determine and defined how
    /// the message should be displayed. This is not true, however, when the app is in the background. Instead, the app is
    /// only responsible for displaying messages with a Notification section. This can be controlled via a web-based
    /// API call somewhere, but our team does not control or manage this, therefore the push messages will only have Data
    /// section (i.e. No Notification section), and it is up to us to display a notification when this ExtendedFirebaseMessagingService
    /// receives a message.
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class ExtendedFirebaseMessagingService : FirebaseMessagingService
    {
        #region Constants

        private const string DEVICE_LOG_TAG = "ExtendedFirebaseMessagingService";
        // Data key whose value becomes the notification text; messages without it are not shown.
        private const string NOTIFICATION_DATA_MESSAGE_KEY = "message";
        // Data key holding the deep link, used as the notification intent's data URI and parsed
        // for its path and coupon code.
        private const string NOTIFICATION_DATA_DEEPLINK_DATA_KEY = "deep_link";

        #endregion Constants

        #region Private Members

        // Resolved lazily from ServicesProvider by the properties below on first read, then cached
        // in these fields.
        private ISecurityContextProvider _securityContext;
        private IPushNotificationService _pushNotificationService;

        #endregion Private Members

        #region Private Properties

        private ISecurityContextProvider SecurityContext
        {
            get
            {
                return _securityContext ?? (_securityContext = ServicesProvider.GetProvider<ISecurityContextProvider>());
            }
        }

        private IPushNotificationService PushNotificationService
        {
            get
            {
                return _pushNotificationService ?? (_pushNotificationService = ServicesProvider.GetProvider<IPushNotificationService>());
            }
        }

        #endregion Private Properties

        #region Override Methods

        // Being async void, the awaited calls finish after this override returns, so any exception
        // in them is caught and logged here.
        public override async void OnNewToken(string token)
        {
            base.OnNewToken(token);

            try
            {
                // Empty tokens are ignored, and registration only happens when push notifications
                // are enabled; RegisterDeviceForPushAsync gets null, not this token.
                if (!string.IsNullOrEmpty(token) && await PushNotificationService.IsPushNotificationEnabledAsync())
                {
                    await PushNotificationService.RegisterDeviceForPushAsync(null);
                }
            }
            catch (Exception ex)
            {
                global::Android.Util.Log.Debug(DEVICE_LOG_TAG, $"Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// In function invoked when a push has been received.
        /// </summary>
        /// <param name="remoteMessage"></param>
        public override void OnMessageReceived(RemoteMessage remoteMessage)
        {
            try
            {
                base.OnMessageReceived(remoteMessage);

                //
                // Do not enable the debugger here. This will absolutely kill the message monitor.
                //
                global::Android.Util.Log.Debug(DEVICE_LOG_TAG, $"Push notification received. IsGuestUser = {!SecurityContext.IsSessionValid}");

                // Braze gets the message only for a valid session, and if its handler accepts it
                // no notification is built here; guests always fall through to the custom path.
                if (SecurityContext.IsSessionValid && BrazeFirebaseMessagingService.HandleBrazeRemoteMessage(this, remoteMessage))
                {
                    //
                    // If we have handled the push notification, then leave.
                    //
                    return;
                }


                // Dumps every data key and value to the debug log before any filtering.
                var sb = new StringBuilder("======= Push message data: =======");
                foreach (var kvPair in remoteMessage.Data)
                    sb.AppendLine($"Key: {kvPair.Key}, Value: {kvPair.Value}");
                sb.AppendLine();

                global::Android.Util.Log.Debug(DEVICE_LOG_TAG, sb.ToString());

                //
                // The message restriction comes from here. Message is the custom message we will be able to use in our app.
                //
                string message = null;
                // TryGetValue leaves message null when the key is missing, which the check below
                // treats like an empty value.
                remoteMessage.Data.TryGetValue(NOTIFICATION_DATA_MESSAGE_KEY, out message);

                if (string.IsNullOrEmpty(message))
                {
                    return;
                }

                string messageType, payloadData, deepLink;

                remoteMessage.Data.TryGetValue("messageType", out messageType);
                remoteMessage.Data.TryGetValue("payloadData", out payloadData);
                remoteMessage.Data.TryGetValue(NOTIFICATION_DATA_DEEPLINK_DATA_KEY, out deepLink);

                var pushNotificationInfo = new PushNotificationInfo
                {
                    Message = message,
                    MessageType = messageType
                };

                // Runs before the deep-link step below, which adds to PayloadData.
                pushNotificationInfo.LoadPayloadJson(payloadData);

                // Url is set to the raw deep link, possibly null, before
                // TrySetDeepLinkFromPayloadData runs.
                pushNotificationInfo.Url = deepLink;
                pushNotificationInfo.TrySetDeepLinkFromPayloadData();

                // A deep link overrides the message type with the path of the parsed AppUrl, and a
                // couponCode query value, when present, is copied into PayloadData.
                if (!string.IsNullOrEmpty(deepLink))
                {
                    var url = new AppUrl(deepLink);
                    pushNotificationInfo.MessageType = url.Path;

                    string couponCode = null;
                    if (url.QueryString?.TryGetValue("couponCode", out couponCode) ?? false)
                    {
                        pushNotificationInfo.PayloadData.Add("couponCode", couponCode);
                    }
                }

                DisplayNotification(message, pushNotificationInfo);
            }
            catch(Exception ex){
                // Any failure while handling is logged at debug level and the message is dropped.
                global::Android.Util.Log.Debug(DEVICE_LOG_TAG, $"Exception: " + ex.Message);
            }
        }

        #endregion Override Methods

        #region Private Methods

        private Notification BuildPushForIntent(string title, string message, PendingIntent pendingPushIntent)
        {
            NotificationCompat.Builder notificationBuilder = null;

            // Notification channels exist from API 26; older versions build without a channel id,
            // newer ones use a fixed channel id.
            if ((int)Build.VERSION.SdkInt < 26)
            {
                notificationBuilder = new NotificationCompat.Builder(this.ApplicationContext);
            }
            else
            {
                notificationBuilder = new NotificationCompat.Builder(this.ApplicationContext, "wb_channel_01");
            }

            // Tapping fires the pending intent and auto-cancel then removes the notification;
            // BigTextStyle lets long messages expand beyond one line.
            notificationBuilder
                .SetContentIntent(pendingPushIntent)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetAutoCancel(true)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(message));

            var smallIconImage = AndroidX.Core.Graphics.Drawable.IconCompat.CreateWithResource(this, Resource.Drawable.wb_notif);
            notificationBuilder.SetSmallIcon(smallIconImage);

            // The large icon is a bitmap decoded from a drawable resource on API 21 and up.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                var largeIconImage = BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.wb_background);
                notificationBuilder.SetLargeIcon(largeIconImage);
            }

            return notificationBuilder.Build();
        }

        private void DisplayNotification(string messageBody, PushNotificationInfo info)
        {
            try
            {
                Log.Debug(DEVICE_LOG_TAG, $"Push notification created");

                // Fixed title, giving "OBLENO" for every notification.
                var notificationTitle = "Obleno".ToUpper();

                // Every tap opens MainActivity; deep-link details and the URL travel on this
                // intent.
                var intent = new Intent(this, typeof(MainActivity));

                // Deep-link details go in as an extra under a fixed key only when IsDeepLink is
                // set; the raw URL becomes the data URI when present.
                if (info.IsDeepLink)
                    intent.PutNonPrimitiveExtra("NotificationDeepLinkKey", new DeepLinkUrlInfo(info.MessageType, info.PayloadData));

                if (!string.IsNullOrEmpty(info.Url))
                    intent.SetData(global::Android.Net.Uri.Parse(info.Url));

                // ClearTop with SingleTop reuses a running MainActivity, delivering this intent to
                // it instead of creating another, and closes activities above it.
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);

                
                // Apps targeting Android 12 (S) and later must state a mutability flag on pending
                // intents, so Immutable is added there.
                var flags = Build.VERSION.SdkInt >= BuildVersionCodes.S
                    ? PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable
                    : PendingIntentFlags.UpdateCurrent;
                // The request code is always 0, so with UpdateCurrent a matching earlier pending
                // intent has its extras replaced by this one's.
                var pendingIntent = global::Android.App.PendingIntent.GetActivity(this, 0, intent, flags);

                Notification notif = BuildPushForIntent(notificationTitle, messageBody, pendingIntent);
                var notificationManager = (NotificationManager)this.GetSystemService(Context.NotificationService);
                // Fixed id 1 means each new notification replaces the one already shown rather
                // than stacking.
                notificationManager.Notify(1, notif);
            }
            catch (Exception ex)
            {
                global::Android.Util.Log.Debug(DEVICE_LOG_TAG, $"Exception: " + ex.Message);
            }
        }

        #endregion Private Methods
    }
}
