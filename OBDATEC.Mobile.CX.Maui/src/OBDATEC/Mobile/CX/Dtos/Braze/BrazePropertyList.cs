using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Dtos.Braze;

/// <summary>
/// The user properties that changed and must be sent to Braze, with their new values.
/// </summary>
public class BrazePropertyList : Dictionary<BrazePropertyType, object>
{
    /// <summary>
    /// Records newValue under the property when it differs from oldValue and returns the value to
    /// keep, newValue.
    /// </summary>
    public T AddIfChanged<T>(BrazePropertyType property, T oldValue, T newValue)
    {
        if (!EqualityComparer<T>.Default.Equals(oldValue, newValue))
        {
            this[property] = newValue;
        }

        return newValue;
    }
}
