/*
 * Names the two kinds of collected data, analytics and crash reports, converted through
 * DataTypeConverter.
 */
using System.ComponentModel;

namespace TinyInsights;

[TypeConverter(typeof(DataTypeConverter))]
public enum DataType
{
    Analytics,
    Crash
}
