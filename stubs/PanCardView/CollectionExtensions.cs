// Stand-in for PanCardView.Extensions: counting and searching an untyped collection.
using System.Collections;

namespace PanCardView.Extensions;

public static class CollectionExtensions
{
    public static int Count(this IEnumerable collection)
    {
        var count = 0;
        foreach (var _ in collection)
            count++;
        return count;
    }

    public static int FindIndex(this IEnumerable collection, object value)
    {
        var index = 0;
        foreach (var item in collection)
        {
            if (Equals(item, value))
                return index;
            index++;
        }
        return -1;
    }
}
