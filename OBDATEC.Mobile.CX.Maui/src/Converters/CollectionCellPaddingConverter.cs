using System.Globalization;

namespace OBDATEC.Mobile.CX.Maui.Converters;

/// <summary>
/// Pads a cell of a two-column grid on its outer side: even indexes sit on the left, odd on the right.
/// </summary>
public class CollectionCellPaddingConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is int index && index % 2 == 1 ? new Thickness(0, 0, 16, 0) : new Thickness(16, 0, 0, 0);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
