using System.ComponentModel;

namespace TinyInsights;

/// <summary>
/// Converts DataType to and from its name.
/// </summary>
public class DataTypeConverter : EnumConverter
{
    public DataTypeConverter() : base(typeof(DataType))
    {
    }
}
