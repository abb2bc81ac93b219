/*
 * A menu as a list of recipe categories, tagged with a concurrency stamp.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderMenu
{
    public string ConcurrencyStamp { get; set; }
    public List<OrderRecipeCategory> Categories { get; set; }
}
