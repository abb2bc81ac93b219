/*
 * Holds one value for each platform. Value picks the Android or iOS entry from
 * Device.RuntimePlatform on each read and returns default(T) on any other platform, e.g. null for
 * strings.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class PlatformValue<T>
{
    #region Public Properties

    public T iOSValue { get; set; }

    public T AndroidValue { get; set; }

    public T Value
    {
        get
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return AndroidValue;
                case Device.iOS:
                    return iOSValue;
                default:
                    return default(T);
            }
        }
    }

    #endregion
}
