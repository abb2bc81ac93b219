namespace OBDATEC.Mobile.CX.Dtos;

public class OrderParentRecipe
{
    public int Id { get; set; }
    public List<OrderRecipe> Recipes { get; set; }

    // A copy with its own recipe list, so filtering it leaves the cached menu whole.
    public OrderParentRecipe Clone()
    {
        var clone = (OrderParentRecipe)MemberwiseClone();
        clone.Recipes = Recipes?.ToList();
        return clone;
    }
}
