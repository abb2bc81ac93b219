/*
 * Prepares text for display in an HTML view. FormatHtml turns line breaks into <br/> and
 * characters above 255 into numeric references, and WrapHtml puts the result in a full page whose
 * body style comes from the font, color and alignment.
 */
using Microsoft.Maui.Graphics;
using System;
using System.Text;
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public static class HtmlUtility
    {
        /// <summary>
        /// The separator is added before every line except the first, so there is no trailing
        /// break. After an empty line it is "&amp;nbsp;&lt;br/&gt;" so blank lines keep their
        /// height: "a\n\nb" becomes "a&lt;br/&gt;&amp;nbsp;&lt;br/&gt;b". Null or empty input is
        /// returned unchanged.
        /// </summary>
        public static string FixHtmlLines(string html)
        {
            if (!string.IsNullOrEmpty(html))
            {
                var sb = new StringBuilder();
                var separator = "";

                using (var sr = new System.IO.StringReader(html))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        sb.Append(separator);
                        sb.Append(line);

                        if (!string.IsNullOrEmpty(line))
                            separator = "<br/>";
                        else
                            separator = "&nbsp;<br/>";
                    }
                }

                return sb.ToString();
            }

            return html;
        }

        /// <summary>
        /// Unlike FixHtmlLines, this returns null for both null and empty input.
        /// </summary>
        public static string FixHtmlUnicode(string html)
        {
            if (!string.IsNullOrEmpty(html))
            {
                var sb = new StringBuilder();

                for (var i = 0; i < html.Length; i++)
                {
                    var c = html[i];
                    var code = Convert.ToInt32(c);
                    // A high and low surrogate at i and i+1 are combined into one code point, and
                    // i++ skips the low half.
                    if (char.IsSurrogatePair(html, i))
                        code = char.ConvertToUtf32(html, i++);
                    // Characters above 255 become decimal numeric references such as &#8364;. A
                    // surrogate pair becomes one reference for its whole code point.
                    if (code > 255)
                    {
                        sb.Append("&#");
                        sb.Append(code);
                        sb.Append(";");
                    }
                    else
                    {
                        // Characters up to 255, including < and &, are copied as they are, so
                        // markup that is already present survives.
                        sb.Append(c);
                    }
                }

                return sb.ToString();
            }

            return null;
        }

        /// <summary>
        /// The CSS goes into a body rule in the head, and the body text passes through FormatHtml
        /// with the given options before it is inserted.
        /// </summary>
        public static string WrapHtml(string htmlBody, string fontFamily, double fontSize, Color fontColor, Microsoft.Maui.TextAlignment textAlignment, HtmlFormatOptions formatOptions)
        {
            var sb = new StringBuilder();
            sb.Append("<html><head><style type='text/css'> body {");
            sb.Append(GetCSSStyle(fontFamily, fontSize, fontColor, textAlignment));
            sb.Append("} </style></head><body>");
            sb.Append(FormatHtml(htmlBody, formatOptions));
            sb.Append("</body></html>");
            return sb.ToString();
        }

        public static string GetCSSStyle(string fontFamily, double fontSize, Color fontColor, Microsoft.Maui.TextAlignment textAlignment)
        {
            var sb = new StringBuilder();
            sb.Append("font: ");
            sb.Append(fontSize.ToString());
            sb.Append("px '");
            sb.Append(fontFamily);
            sb.Append("';");
            sb.Append("color: ");
            sb.Append(ColorExtensions.ToHexString(fontColor));
            sb.Append("; text-align: ");

            // Start maps to left and End to right, so the output assumes left-to-right text.
            switch (textAlignment)
            {
                case Microsoft.Maui.TextAlignment.Center:
                    sb.Append("center");
                    break;
                case Microsoft.Maui.TextAlignment.Start:
                    sb.Append("left");
                    break;
                case Microsoft.Maui.TextAlignment.End:
                    sb.Append("right");
                    break;
            }

            sb.Append(";");
            return sb.ToString();
        }

        public static string FormatHtml(string html)
        {
            return FormatHtml(html, HtmlFormatOptions.Default);
        }

        /// <summary>
        /// Default runs both steps whatever flags it holds; otherwise each flag enables only its
        /// own step, and line fixing runs before Unicode fixing.
        /// </summary>
        public static string FormatHtml(string html, HtmlFormatOptions formatOptions)
        {
            if (formatOptions == HtmlFormatOptions.Default || formatOptions.HasFlag(HtmlFormatOptions.FixLines))
                html = FixHtmlLines(html);

            if (formatOptions == HtmlFormatOptions.Default || formatOptions.HasFlag(HtmlFormatOptions.FixUnicode))
                html = FixHtmlUnicode(html);

            return html;
        }
    }
}
