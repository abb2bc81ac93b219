using System.Globalization;

namespace OBDATEC.Mobile.CX.Maui.Converters;

/// <summary>
/// Reads typed digits as cents: typing 1, 2, 5 gives "0.01", "0.12", "1.25". An entry with no digits gives "".
/// </summary>
public class CurrencyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var digits = new string((value?.ToString() ?? string.Empty).Where(char.IsDigit).ToArray());
        return digits.Length == 0 ? string.Empty : (decimal.Parse(digits, CultureInfo.InvariantCulture) / 100m).ToString("0.00", culture);
    }
}
