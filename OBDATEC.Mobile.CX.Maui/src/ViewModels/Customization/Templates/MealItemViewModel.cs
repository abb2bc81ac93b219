/*
 * Holds observable image, name, title, subtitle and loading state for one meal builder component's
 * customization screen. The CommunityToolkit source generator turns each `[ObservableProperty]`
 * field into a public property that raises change notifications. Component-derived values read
 * through `MealBuilderComponent` and fall back to false or null when it is unset. The image URL is
 * set either through `SetImageUrl` or when `ImageName` changes, and both paths expand it with the
 * food image base URL; whichever runs last wins.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates
{
    public partial class MealItemViewModel : BaseViewModel
    {
        /// <summary>
        /// This field generates the `ImageUrl` property that the two image paths below assign.
        /// </summary>
        [ObservableProperty] 
        private string imageUrl;

        [ObservableProperty] 
        private string imageName;

        [ObservableProperty] 
        private string itemName;

        [ObservableProperty] 
        private string title;

        [ObservableProperty]
        private string subTitle;

        [ObservableProperty] 
        private bool isLoading;

        private readonly IAppSettings appSettings;
        
        public MealBuilderComponent MealBuilderComponent { get; set; }
        public List<CustomizationGroupViewModel> CustomizationGroups { get; set; }
        public bool AllowOriginalRecipeGroup => MealBuilderComponent?.AllowOriginalRecipeGroup ?? false;
        public bool ShowRecipeImageOnCustomization => MealBuilderComponent?.ShowRecipeImageOnCustomization ?? false;
        public string PageTitle => MealBuilderComponent?.PageTitle;
        public string Name => MealBuilderComponent?.Name;
        public bool IsRequired { get; set; }
        public bool HasUpsellItems { get; set; }

        public MealItemViewModel()
        {
            appSettings = ServicesProvider.GetProvider<IAppSettings>();
        }

        /// <summary>
        /// A null or empty input leaves the current `ImageUrl` unchanged.
        /// </summary>
        public void SetImageUrl(string imageUrl)
        {
            if (!string.IsNullOrEmpty(imageUrl))
            {
                var url = imageUrl.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
                ImageUrl = url;
            }
        }

        /// <summary>
        /// The generated hook runs before the new name is stored. A non-empty name overwrites
        /// `ImageUrl` with the expanded URL, while an empty one leaves it as it was.
        /// </summary>
        partial void OnImageNameChanging(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                ImageUrl = value?.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
            }
        }
    }
}
