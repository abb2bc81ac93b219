namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Names a customization with its price as text and the prices of its nested sub-customizations.
/// </summary>
public class MealCustomizationPrice
{
    public string Name { get; set; }
    public string Price { get; set; }
    public List<MealCustomizationPrice> SubCustomizations { get; set; }
}
