using global::Android.Content;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

/// <summary>
/// Files the app hands to other apps through its FileProvider.
/// </summary>
public static class NativeFileUtil
{
    /// <summary>
    /// The camera's photo file, {CacheDir}/Images/temp.jpg; the folder is made when missing.
    /// </summary>
    public static Java.IO.File CreateImageFile(Context context)
    {
        var directory = new Java.IO.File(context.CacheDir, "Images");
        directory.Mkdirs();
        return new Java.IO.File(directory, "temp.jpg");
    }
}
