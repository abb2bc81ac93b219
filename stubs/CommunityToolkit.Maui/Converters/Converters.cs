// Stand-in for CommunityToolkit.Maui's converters that the app names.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class InvertedBoolConverter : BaseConverter
{
    /// <summary>
    /// A value that is not a bool makes the cast throw here, whereas the toolkit's typed converter
    /// base rejects it with an ArgumentException.
    /// </summary>
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;

    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;
}

public class IsStringNullOrEmptyConverter : BaseConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => string.IsNullOrEmpty(value as string);
}

public class IsStringNotNullOrEmptyConverter : BaseConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);
}

public class IsNullConverter : BaseConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is null;
}

public class IsNotNullConverter : BaseConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is not null;
}
