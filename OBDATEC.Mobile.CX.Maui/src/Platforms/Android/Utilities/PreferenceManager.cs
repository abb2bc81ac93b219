/*
 * Keeps string values in a private shared preferences file named after the app's package with a
 * _preferences suffix. Both reads and writes go through one ISharedPreferences opened in the
 * constructor.
 */
using global::Android.Content;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

/// <summary>
/// String values in the app's default shared preferences.
/// </summary>
public class PreferenceManager
{
    private readonly ISharedPreferences sharedPreferences;

    public PreferenceManager(Context context)
    {
        sharedPreferences = context.GetSharedPreferences($"{context.PackageName}_preferences", FileCreationMode.Private);
    }

    public string GetString(string key, string defaultValue) => sharedPreferences.GetString(key, defaultValue);

    /// <summary>
    /// Apply updates the in-memory values at once and writes to disk in the background, so a read
    /// right after returns the new value.
    /// </summary>
    public void Edit(string key, string value) => sharedPreferences.Edit().PutString(key, value).Apply();
}
