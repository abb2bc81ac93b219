/*
 * Builds the visual for one business-hours row as a two-column Grid: a bold label bound to Key on
 * the left and a plain label bound to Value on the right. Label styles come from FindStyle, which
 * checks the page's resources before the application's. The nested template class forwards each
 * load request to the owning page.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Location
{
    public partial class LocationDetailsView : BaseContentPage
    {
        /// <summary>
        /// Forwards to the page held in root, so root must be set before LoadDataTemplate is called
        /// or the call throws.
        /// </summary>
        private sealed class BusinessHoursItemTemplate
        {
            internal object[] parentValues;
            internal LocationDetailsView root;

            internal object LoadDataTemplate() => root.LoadDataTemplate();
        }

        private object LoadDataTemplate()
        {
            var keyLabel = new Label
            {
                Style = FindStyle("BoldLabelStyle"),
                FontSize = 12
            };
            // The Key and Value paths require each item's binding context to expose those
            // properties, as a key-value pair does.
            keyLabel.SetBinding(Label.TextProperty, "Key");
            Grid.SetRow(keyLabel, 0);
            Grid.SetColumn(keyLabel, 0);

            var valueLabel = new Label
            {
                Style = FindStyle("BaseLabelStyle"),
                FontSize = 12
            };
            valueLabel.SetBinding(Label.TextProperty, "Value");
            Grid.SetRow(valueLabel, 0);
            Grid.SetColumn(valueLabel, 1);

            // The star widths give the key column 35% and the value column 65% of the width left
            // after the 40-unit spacing.
            return new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 0, 4),
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition(new GridLength(3.5, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(6.5, GridUnitType.Star))
                },
                ColumnSpacing = 40,
                Children =
                {
                    keyLabel,
                    valueLabel
                }
            };
        }

        /// <summary>
        /// A page resource wins over an application resource with the same key. A missing key, or a
        /// value that is not a Style, returns null and leaves the label without a style.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (this.Resources.TryGetValue(key, out var local) && local is Style localStyle)
                return localStyle;

            // The null-conditional check returns null instead of throwing when there is no current
            // application.
            if (Application.Current?.Resources != null
                && Application.Current.Resources.TryGetValue(key, out var shared)
                && shared is Style sharedStyle)
                return sharedStyle;

            return null;
        }
    }
}
