using System.Globalization;

namespace OBDATEC.Mobile.CX.Maui.Converters;

/// <summary>
/// Turns an item index into its column of a two-column grid.
/// </summary>
public class IndexToColumnConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is int index ? index % 2 : 0;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
