/*
 * An allergen known only by its slug; AllergenComparer defines its equality.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Allergen
{
    public string Slug { get; set; }
}
