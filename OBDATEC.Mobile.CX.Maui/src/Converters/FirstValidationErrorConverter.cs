using System.Globalization;

namespace OBDATEC.Mobile.CX.Maui.Converters;

/// <summary>
/// Shows the first message of a validatable object's Errors list, or nothing when it has none.
/// </summary>
public class FirstValidationErrorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is IEnumerable<string> errors ? errors.FirstOrDefault() : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
