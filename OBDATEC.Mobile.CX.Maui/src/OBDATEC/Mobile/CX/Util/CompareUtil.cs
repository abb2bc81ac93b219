namespace OBDATEC.Mobile.CX.Util;

/// <summary>
/// Pieces for writing comparers: nulls sort first, lists compare item by item and then by length.
/// </summary>
public static class CompareUtil
{
    /// <summary>
    /// True when x or y is null, with their order in result (0 when both are).
    /// </summary>
    public static bool ContainsNull<T>(T x, T y, out int result) where T : class
    {
        result = x == null ? (y == null ? 0 : -1) : (y == null ? 1 : 0);
        return x == null || y == null;
    }

    public static int Compare<T>(T x, T y) => Comparer<T>.Default.Compare(x, y);

    public static int CompareList<T>(IList<T> x, IList<T> y, Comparison<T> compare)
    {
        if (ContainsNull(x, y, out int result))
        {
            return result;
        }

        for (var i = 0; i < Math.Min(x.Count, y.Count); i++)
        {
            result = compare(x[i], y[i]);
            if (result != 0)
            {
                return result;
            }
        }

        return x.Count.CompareTo(y.Count);
    }
}
