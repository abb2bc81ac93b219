/*
 * Builds a fixed, grouped list of ways to earn free points and decides what happens when one of
 * them is tapped. Each group is itself the list of its items plus a header, so a grouped list view
 * can read the header and rows from the same object. The constructor fills EarnPointsDataItems
 * once. The tap command switches on the item's Type, and only the ReferAFriend case does anything,
 * which is to navigate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn.Template;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn
{
    /// <summary>
    /// Derives from List so the group's items are the group itself; the base constructor copies the
    /// given items in, and Header labels the group.
    /// </summary>
    public class EarnFreePointsGroupItemViewModel : List<EarnFreePointsItemViewModel>
    {
        public string Header { get; set; }

        public EarnFreePointsGroupItemViewModel(string header, List<EarnFreePointsItemViewModel> earnFreePointsViewModels) 
            : base(earnFreePointsViewModels)
        {
            Header = header;
        }
    }

    public partial class EarnFreePointsViewModel : BaseViewModel
    {
        [ObservableProperty]
        private List<EarnFreePointsGroupItemViewModel> earnPointsDataItems;

        public EarnFreePointsViewModel()
        {
            PopulateEarnFreePointsGroups();
        }

        private void PopulateEarnFreePointsGroups()
        {
            // Assigning the generated EarnPointsDataItems property rather than the field raises a
            // change notification for bindings; there is one "PROGRAMS" group holding a single
            // 500-point Refer A Friend item.
            EarnPointsDataItems = new List<EarnFreePointsGroupItemViewModel>
            {
                new EarnFreePointsGroupItemViewModel("PROGRAMS",
                    new List<EarnFreePointsItemViewModel>
                    {
                        new EarnFreePointsItemViewModel(){ ImageSource = "ic_refer_a_friend_dark.png", Text = "Refer A Friend", Points = 500, Type = EarnFreePointType.ReferAFriend},
                    }),
            };
        }

        /// <summary>
        /// The toolkit generates a TapEarnFreePointsItemCommand that passes the tapped item in as
        /// the command parameter.
        /// </summary>
        [RelayCommand]
        public async Task TapEarnFreePointsItemAsync(EarnFreePointsItemViewModel freePointsModel)
        {
            switch (freePointsModel.Type)
            {
                case EarnFreePointType.ReferAFriend:
                    // Navigates to the referral screen by its view-model name, with no navigation
                    // parameter.
                    await Navigation.NavigateToAsync("ReferAFriendViewModel", null, true, true);
                    break;
                // These types, and any type not listed here, fall through without any action.
                case EarnFreePointType.SubscribeToEmails:
                    break;
                case EarnFreePointType.TurnOnLocation:
                    break;
                case EarnFreePointType.TurnOnPushNotifications:
                    break;
                case EarnFreePointType.TurnOnDataTracking:
                    break;
                case EarnFreePointType.FollowUsTikTok:
                    break;
                case EarnFreePointType.FollowUsX:
                    break;
                case EarnFreePointType.FollowUsInstagram:
                    break;
                case EarnFreePointType.FollowUsWOMA:
                    break;
                case EarnFreePointType.FollowUsFacebook:
                    break;
                case EarnFreePointType.FollowUsOblenoFanatics:
                    break;
                case EarnFreePointType.FollowUsLinkedIn:
                    break;
            }
        }
    }
}
