/*
 * Picks a row template for each user setting from its SettingType, using the two templates
 * assigned through the public properties.
 */
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.Template;

namespace OBDATEC.Mobile.CX.Maui.Views.More.Template
{
    /// <summary>
    /// Switch settings get SwitchTemplate, every other setting ButtonTemplate.
    /// </summary>
    public class UserSettingsItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SwitchTemplate { get; set; }

        public DataTemplate ButtonTemplate { get; set; }

        /// <summary>
        /// The property pattern also fails for null and for any item that is not a
        /// BaseUserSettingsItem, so those get ButtonTemplate too; a template property left
        /// unassigned is returned as null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
            item is BaseUserSettingsItem { SettingType: UserSettingType.Switch } ? SwitchTemplate : ButtonTemplate;
    }
}
