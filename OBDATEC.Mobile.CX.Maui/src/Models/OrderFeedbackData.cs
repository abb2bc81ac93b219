/*
 * Feedback payload plus the restaurant phone. The constructor creates an empty MealOrderFeedback,
 * so that property starts non-null.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class OrderFeedbackData
    {
        public MealOrderFeedback MealOrderFeedbackData { get; set; }
        public string RestaurantPhoneNumber { get; set; }

        public OrderFeedbackData()
        {
            MealOrderFeedbackData = new MealOrderFeedback();
        }
    }
}
