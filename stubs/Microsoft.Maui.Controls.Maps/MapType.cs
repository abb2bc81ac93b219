// Stand-in for Microsoft.Maui.Maps.MapType.
namespace Microsoft.Maui.Maps;

public enum MapType
{
    Street,
    Satellite,
    Hybrid
}
