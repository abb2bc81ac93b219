namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Priced receipt line for a recipe: its name and custom name, price text, receipt item type and
/// customization prices.
/// </summary>
public class MealRecipePrice
{
    public string Name { get; set; }
    public string CustomName { get; set; }
    public string Price { get; set; }
    public ReceiptItemType ReceiptItemType { get; set; }
    public List<MealCustomizationPrice> Customizations { get; set; }
}
