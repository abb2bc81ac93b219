using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class PushNotificationInfo
    {
        public string Title { get; set; }

        /// <summary>
        /// MessageType is a special value sent through the FCM push message that will signal the app
        /// to act on the notification in a pre-defined manner.
        /// When not specified, the default will be assumed and the a message will be display to the user
        /// </summary>
        /// <value>The type of the message.</value>
        public string MessageType { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// PayloadData is an ad hoc payload that contains various information mapped as key value pairs
        /// that can assist the app in acting on the push notification
        /// </summary>
        /// <value>The payload data.</value>
        public Dictionary<string, string> PayloadData { get; set; }

        /// <summary>
        /// A url, if present, indicates this notification links to some deep link
        /// </summary>
        /// <value>The url.</value>
        public string Url { get; set; }

        public PushNotificationInfo()
        {
            // Payload keys are matched without regard to case.
            PayloadData = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }


        /// <summary>
        /// A silient push notification does not contain a message and  simply contains user
        /// information to take some pre-defined action
        /// </summary>
        /// <value><c>true</c> if this instance has message; otherwise, <c>false</c>.</value>
        public bool IsSilent => string.IsNullOrEmpty(Message);

        /// <summary>
        /// Determines whether this instance is deep link.
        /// </summary>
        /// <returns><c>true</c> if this instance is deep link; otherwise, <c>false</c>.</returns>
        public bool IsDeepLink => !string.IsNullOrEmpty(Url) && !IsSilent;


        /// <summary>
        /// Backup plan for deep-link setting if primary method isn't set
        /// </summary>
        public void TrySetDeepLinkFromPayloadData()
        {
            // An existing Url always takes precedence over the deep_link payload entry.
            if(string.IsNullOrEmpty(Url) && PayloadData?.TryGetValue("deep_link", out var deepLink) == true)
            {
                Url = deepLink;
            }
        }

        /// <summary>
        /// Determines whether the push notification is is of designated type.
        /// always returns <c>false</c> if a null or empty list is given.
        /// </summary>
        /// <returns><c>true</c> if this instance is a message type; otherwise, <c>false</c>.</returns>
        /// <param name="messageTypes">Message types.</param>
        public bool IsMessageType(params string[] messageTypes)
        {
            if (messageTypes != null)
            {
                foreach(var messageType in messageTypes)
                {
                    // The comparison ignores case. A null MessageType matches a null entry in the
                    // list.
                    if (string.Equals(messageType, MessageType, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Loads the payload json into the PayloadData collection
        /// </summary>
        /// <returns>The payload json.</returns>
        /// <param name="payloadData">Payload data.</param>
        public void LoadPayloadJson(string payloadData)
        {
            // Previous payload entries are always dropped, even when the new JSON is empty or
            // invalid.
            PayloadData.Clear();

            if (!string.IsNullOrEmpty(payloadData))
            {
                try
                {
                    // Invalid JSON is ignored. Entries added before the parse error stays in the
                    // dictionary.
                    JsonConvert.PopulateObject(payloadData, PayloadData);
                }
                catch
                {
                }
            }
        }

        public string GetPayloadString(string key)
        {
            return GetPayloadString(key, default);
        }

        public string GetPayloadString(string key, string defaultValue)
        {
            if (TryGetPayloadString(key, out var value))
            {
                return value;
            }

            return defaultValue;
        }

        public bool TryGetPayloadString(string key, out string value)
        {
            value = null;
            // Missing keys give false with value set to null.
            return PayloadData != null && PayloadData.TryGetValue(key, out value);
        }

        public bool TryGetPayloadInt(string key, out int value)
        {
            // A missing key parses null and returns false with value 0. The same holds for the
            // long, bool and enum variants below.
            return int.TryParse(GetPayloadString(key), out value);
        }

        public bool TryGetPayloadLong(string key, out long value)
        {
            return long.TryParse(GetPayloadString(key), out value);
        }

        public bool TryGetPayloadBool(string key, out bool value)
        {
            return bool.TryParse(GetPayloadString(key), out value);
        }

        public bool TryGetPayloadEnum<TEnum>(string key, out TEnum value) where TEnum : struct
        {
            // Enum names are matched with case sensitivity, and numeric strings are accepted even
            // when they are not defined enum values.
            return Enum.TryParse(GetPayloadString(key), out value);
        }
    }
}
