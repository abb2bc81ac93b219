/*
 * Navigation payload naming the meal to reorder by id and type.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class OrderSummaryReorderNavigationData
    {
        public string MealId { get; set; }
        public MealType MealType { get; set; }
    }
}
