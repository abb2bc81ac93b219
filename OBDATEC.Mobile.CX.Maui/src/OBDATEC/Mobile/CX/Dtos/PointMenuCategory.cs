/*
 * A named group of point menu items, with an optional maximum points value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PointMenuCategory
{
    public string Name { get; set; }
    public int? MaximumPoints { get; set; }
    public List<PointMenuItem> Items { get; set; }
}
