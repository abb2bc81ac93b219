/*
 * A settings row shown as a button, with notifying image, text and top-most flag properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public partial class UserSettingButtonItem : BaseUserSettingsItem
    {
        [ObservableProperty]
        string imageSource;
        
        [ObservableProperty]
        string itemText;

        [ObservableProperty]
        bool isTopMostSetting;

    
        /// <summary>
        /// Passes Button to the base, so every instance reports that row kind.
        /// </summary>
        public UserSettingButtonItem(): base(UserSettingType.Button)
        {
        }
    }

    
}
