/*
 * Holds one account history entry's display data as plain settable properties. Three properties
 * have defaults: an empty secondary title, a dark grey secondary title color, and showing the
 * amount.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public class AccountHistoryItemViewModel : BaseItemViewModel
    {
        public string Id { get; set; }

        public DateTime DateTime { get; set; }

        public DateTime DateTimeUtc { get; set; }

        public DateTime? ExpiryDateTime { get; set; }

        public DateTime? RedemptionDateTime { get; set; }
        
        public DateTime SortDateTime { get; set; }
        
        public ActivityType ActivityType { get; set; }

        public string ImageName { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }
        
        public bool IsLink { get; set; }

        public int Points { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null, so readers get text even when no secondary
        /// title is assigned.
        /// </summary>
        public string SecondaryTitle { get; set; } = string.Empty;

        /// <summary>
        /// Hex color string used until a caller assigns another.
        /// </summary>
        public string SecondaryTitleColor { get; set; } = "#333333";

        /// <summary>
        /// The amount is shown unless a caller turns this off.
        /// </summary>
        public bool ShowAmount { get; set; } = true;

        public bool OnlineOnly { get; set; }
        
        public int? PromotionId { get; set; }
        
        public bool Redeemed { get; set; }
    }
}
