/*
 * Bundles a menu flow mode and a recipe list; the constructor stores the given list reference as
 * is.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui;

public class ChooseYourMealPopupContext
{
	public MenuFlowMode OrderingContext { get; set; }

	public List<OrderRecipe> Recipes { get; set; }

	public ChooseYourMealPopupContext(MenuFlowMode flowMode, List<OrderRecipe> recipes)
	{
		OrderingContext = flowMode;
		Recipes = recipes;
	}
}
