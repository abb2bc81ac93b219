/*
 * Models one template row holding two item cells and a header, with observable title and subtitle
 * text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

public partial class CustomizeRowViewModel : BaseItemViewModel
{
    public CustomizeRowType RowType { get; set; }
    public int Row { get; set; }
    public CustomizeItemViewModel LeftCell { get; set; }
    public CustomizeItemViewModel RightCell { get; set; }
    public CustomizeHeaderViewModel Header { get; set; }

    /// <summary>
    /// Yields left then right, skipping null or hidden cells, so it may yield nothing.
    /// </summary>
    public IEnumerable<CustomizeItemViewModel> GetCells()
    {
        if (LeftCell is { IsVisible: true })
            yield return LeftCell;

        if (RightCell is { IsVisible: true })
            yield return RightCell;
    }

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private string subTitle;

    /// <summary>
    /// The left cell wins even when hidden; 1 is used only when both cells are null.
    /// </summary>
    public int ScreenNumber => LeftCell?.ScreenNumber ?? RightCell?.ScreenNumber ?? 1;
}
