/*
 * State handed to location screens: selected offer, meal details, pickup type and time, search
 * text, selected location and deep-link items. It also holds a completion source that lets one
 * caller await an integer result.
 */
using OBDATEC.Mobile.CX.Dtos;
using Location = OBDATEC.Mobile.CX.Dtos.Location;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class LocationViewData
    {
        public bool IsPinEnabledAllTime { get; set; }

        public bool IsLocationStatusDialogEnabled { get; set; }

        public TaskCompletionSource<int> LocationTaskCompletionSource { get; set; }

        public Offer SelectedOffer { get; set; }

        public CustomerCare CustomerCare { get; set; }

        public LocationViewEnum LocationView { get; set; }
        public MealType MealType { get; set; }
        public string MealOrOrderId { get; set; }

        public string SearchText { get; set; }

        public UserMealInfo MealInfo { get; set; }

        public PickupType PickupType { get; set; }

        public DateTime SelectedStartTime { get; set; }

        public Location SelectedLocation { get; set; }


        public bool IsFromEditFavorite { get; set; }

        public RecipeItemDeepLink RecipeItemDeepLink { get; set; }

        public RewardPointMenuItem RewardPointMenuItem { get; set; }

        /// <summary>
        /// Replaces any earlier completion source, so a result set on the old one never reaches
        /// this awaiter. The returned task finishes only when other code sets a result on
        /// LocationTaskCompletionSource.
        /// </summary>
        public async Task<int> GetLocationTaskCompletion()
        {
            LocationTaskCompletionSource = new TaskCompletionSource<int>();
            return await LocationTaskCompletionSource.Task;
        }
    }
}
