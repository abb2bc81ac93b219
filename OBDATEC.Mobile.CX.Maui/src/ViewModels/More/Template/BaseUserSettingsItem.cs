/*
 * Base for rows on the settings screen: the toolkit turns both fields into notifying Title and
 * Setting properties, while each subclass fixes the row kind through the constructor.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public abstract partial class BaseUserSettingsItem : BaseItemViewModel
    {
        [ObservableProperty]
        string title;
            
        [ObservableProperty]
        UserSetting setting;

        /// <summary>
        /// Only the constructor assigns this, so a row keeps the same kind for its whole life.
        /// </summary>
        public UserSettingType SettingType { get; private set; }

        public BaseUserSettingsItem (UserSettingType type)
        {
            this.SettingType = type;
        }
    }
    
}
