/*
 * Adds two bindable settings to Label: IsHtml, false by default, and HtmlFormatOptions from
 * Utilities, starting at Default; the label only stores them, so HTML rendering is left to code
 * reading these properties.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedLabel : Label
    {
        public static readonly BindableProperty IsHtmlProperty = BindableProperty.Create(
            propertyName: nameof(IsHtml),
            returnType: typeof(bool),
            declaringType: typeof(ExtendedLabel));

        public bool IsHtml
        {
            get => (bool)GetValue(IsHtmlProperty);
            set => SetValue(IsHtmlProperty, value);
        }

        /// <summary>
        /// Options for formatting HTML text, starting at Default.
        /// </summary>
        public static readonly BindableProperty HtmlFormatOptionsProperty = BindableProperty.Create(
            propertyName: nameof(HtmlFormatOptions),
            returnType: typeof(Utilities.HtmlFormatOptions),
            declaringType: typeof(ExtendedLabel),
            defaultValue: Utilities.HtmlFormatOptions.Default);

        /// <summary>
        /// The type is written as Utilities.HtmlFormatOptions, which keeps it distinct from this
        /// property of the same name.
        /// </summary>
        public Utilities.HtmlFormatOptions HtmlFormatOptions
        {
            get => (Utilities.HtmlFormatOptions)GetValue(HtmlFormatOptionsProperty);
            set => SetValue(HtmlFormatOptionsProperty, value);
        }
    }
}
