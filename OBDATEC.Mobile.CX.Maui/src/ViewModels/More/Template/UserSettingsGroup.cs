/*
 * Groups settings rows under a title and subtitle, handing the given rows to the base collection
 * so the view can list them as one section.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public partial class UserSettingsGroup : RangeObservableCollection<BaseUserSettingsItem>
    {
        public string Title { get; private set; }
        public string SubTitle { get; private set; }

        /// <summary>
        /// Title and SubTitle have private setters and raise no change notifications, so they stay
        /// as given here.
        /// </summary>
        public UserSettingsGroup(string title, string subTitle, IEnumerable<BaseUserSettingsItem> settings): base(settings)
        {
            Title = title;
            SubTitle = subTitle;
        }
    }
}
