/*
 * An item redeemable for points, naming its category, parent recipe and child recipes;
 * RewardPointMenuItem extends it.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PointMenuItem
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public int Points { get; set; }
    public int CategoryId { get; set; }
    public int ParentRecipeId { get; set; }
    public List<int> ChildRecipeIds { get; set; }
    public int? RewardTypeId { get; set; }
    public bool UseMealBuilder { get; set; }
}
