/*
 * One meal builder step: its id, name, page title, and default text and image. It also has flags
 * for the original recipe group, the recipe image and the selected item, and the customization
 * group ids it covers. MealBuilderGroup holds a list of these steps.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class MealBuilderComponent
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string PageTitle { get; set; }
    public string DefaultText { get; set; }
    public string DefaultImage { get; set; }
    public bool AllowOriginalRecipeGroup { get; set; }
    public bool ShowRecipeImageOnCustomization { get; set; }
    public bool ShowSelectedItem { get; set; }
    public List<int> CustomizationGroupIds { get; set; }
}
