/*
 * Holds the display state of one meal entry inside an orders card: ids, title, subtitle, favorite
 * and expanded flags, meal type and a collection of recipe detail view models, each exposed as a
 * change-notifying property generated by the toolkit. The two-argument constructor chains to the
 * one-argument one, so every instance starts with its meal type set and an empty recipe
 * collection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public partial class OrdersCardItemViewModel : BaseViewModel
    {
        public CardItem CardItem { get; set; }

        public MealInfo MealInfo { get; set; }

        [ObservableProperty]
        private long id;

        [ObservableProperty]
        private long mealId;

        [ObservableProperty]
        private bool isExpanded;

        [ObservableProperty]
        private string title;

        [ObservableProperty]
        private string subTitle;

        [ObservableProperty]
        private bool isFavorite;

        [ObservableProperty]
        private MealType mealType;

        [ObservableProperty]
        private RangeObservableCollection<RecipeDetailsItemCardViewModel> recipeDetailsItemCardViewModels;

        public OrdersCardItemViewModel(MealType mealType)
        {
            MealType = mealType;
            RecipeDetailsItemCardViewModels = new RangeObservableCollection<RecipeDetailsItemCardViewModel>();
        }

        public OrdersCardItemViewModel(MealType mealType, CardItem cardItem) : this(mealType)
        {
            CardItem = cardItem;
        }

        protected virtual bool Equals(OrdersCardItemViewModel item)
        {
            // Two items are equal when Id, MealId, Title and MealType all match; IsFavorite,
            // IsExpanded and SubTitle are not compared, so items differing only in those count as
            // equal.
            return item is not null && Id == item.Id && MealId == item.MealId && Title == item.Title && MealType == item.MealType;
        }

        public override bool Equals(object obj) => obj is OrdersCardItemViewModel item && Equals(item);

        public override int GetHashCode() => base.GetHashCode();
    }
}
