using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Dtos.Braze;

public class BrazePropertyList : Dictionary<BrazePropertyType, string>
{
    /// <summary>
    /// The user properties that changed and must be sent to Braze.
    /// </summary>
    /// <summary>
    /// Records newValue under the property when it differs from oldValue and returns the value to
    /// keep, newValue.
    /// </summary>
    public string AddIfChanged(BrazePropertyType property, string oldValue, string newValue)
    {
        if (!string.Equals(oldValue, newValue, StringComparison.Ordinal))
        {
            this[property] = newValue;
        }

        return newValue;
    }
}
