/*
 * A settings row with an on/off switch whose IsToggled property notifies bound views; the
 * constructor fixes its kind to Switch.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public partial class UserSettingSwitchItem : BaseUserSettingsItem
    {
        [ObservableProperty]
        bool isToggled;

    
        public UserSettingSwitchItem(): base(UserSettingType.Switch)
        {
        }
    }

    
}
