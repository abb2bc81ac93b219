/*
 * Flag values are powers of two, so FixLines | FixUnicode gives 6.
 */
using System;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    [Flags]
    public enum HtmlFormatOptions
    {
        None = 0,
        Default = 1,
        FixLines = 2,
        FixUnicode = 4
    }
}
