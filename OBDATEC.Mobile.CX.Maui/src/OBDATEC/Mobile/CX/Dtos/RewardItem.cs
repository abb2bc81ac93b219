/*
 * A reward listed with a menu, pointing to a parent recipe and its child recipe ids, with a sort
 * index.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RewardItem
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Slug { get; set; }
    public string Detail { get; set; }
    public string ImageUrl { get; set; }
    public int SortIndex { get; set; }
    public int ParentRecipeId { get; set; }
    public List<int> ChildRecipeIds { get; set; }
}
