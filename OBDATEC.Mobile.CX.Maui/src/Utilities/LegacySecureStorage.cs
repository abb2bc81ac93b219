/*
 * Reads values from the older secure storage scheme: base64 ciphertext kept in the preferences
 * store named by Alias is decrypted with an Android key store under the same alias. GetAsync works
 * synchronously and returns a completed task, giving an empty string when the key has no value.
 * Remove and RemoveAll delete entries only from that preferences store.
 */
using Microsoft.Maui.Storage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class LegacySecureStorage
    {
        /// <summary>
        /// The package name plus a fixed suffix, used both as the preferences store name and as the
        /// key store alias.
        /// </summary>
        internal static readonly string Alias = $"{AppInfo.PackageName}.xamarinessentials";

        public static Task<string> GetAsync(string key)
        {
            // A null, empty or whitespace-only key throws.
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));

            var result = string.Empty;
            var syncLock = new object();

            var existing = Preferences.Get(key, null, Alias);
            if (!string.IsNullOrEmpty(existing))
            {
                // Text that is not valid base64 makes FromBase64String throw a FormatException.
                byte[] encryptedData = Convert.FromBase64String(existing);

                lock (syncLock)
                {
                    var keyStore = new Platforms.Android.Utilities.AndroidKeyStore(Microsoft.Maui.ApplicationModel.Platform.AppContext, Alias, false);
                    result = keyStore.Decrypt(encryptedData);
                }
            }

            return Task.FromResult(result);
        }

        public static bool Remove(string key)
        {
            Preferences.Remove(key, Alias);
            // Returns true whether or not the key existed.
            return true;
        }

        public static void RemoveAll()
        {
            Preferences.Clear(Alias);
        }
    }
}
