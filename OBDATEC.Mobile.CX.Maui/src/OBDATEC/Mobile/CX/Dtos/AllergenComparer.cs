/*
 * Default is one shared instance for Distinct or HashSet; two null allergens count as equal, and a
 * single null never matches.
 */
namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Allergens are the same when their slugs are, ignoring case.
/// </summary>
public class AllergenComparer : IEqualityComparer<Allergen>
{
    public static AllergenComparer Default { get; } = new();

    public bool Equals(Allergen x, Allergen y)
    {
        if (ReferenceEquals(x, y))
            return true;
        if (x is null || y is null)
            return false;

        return string.Equals(x.Slug, y.Slug, StringComparison.OrdinalIgnoreCase);
    }

    public int GetHashCode(Allergen obj)
    {
        // A null allergen and a null slug both hash to 0, matching Equals, where two null slugs
        // compare equal.
        return obj?.Slug is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Slug);
    }
}
