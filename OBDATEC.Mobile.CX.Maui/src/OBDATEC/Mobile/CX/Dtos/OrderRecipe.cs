/*
 * A recipe reference by id, flagged when it is the default child.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderRecipe
{
    public int Id { get; set; }
    public bool IsDefaultChild { get; set; }
}
