/*
 * Describes a selectable list entry with a title, a value, a link and HTML options, and notifies
 * when its selection changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.Models;

public partial class SelectItem : BaseItemViewModel
{
    [ObservableProperty] private bool isSelected;

    /// <summary>
    /// Computed from Index, so only the item with index 0 reports true; no notification is raised
    /// when Index changes.
    /// </summary>
    public bool IsFirstItem => Index == 0;

    public int Index { get; set; }

    public string SmallTitle { get; set; }

    public string Title { get; set; }

    public object Value { get; set; }

    public string Url { get; set; }

    public bool IsHtml { get; set; }

    public HtmlFormatOptions HtmlFormatOptions { get; set; } = HtmlFormatOptions.Default;
}
