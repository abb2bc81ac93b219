namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

/// <summary>
/// A header row of the customize list with the cell rows that belong under it.
/// </summary>
public class CustomizeHeaderViewModel
{
    public CustomizeRowViewModel HeaderRow { get; set; }

    public List<CustomizeRowViewModel> CustomizeRows { get; } = new();

    public IEnumerable<CustomizeItemViewModel> GetCells() => CustomizeRows.SelectMany(row => row.GetCells());
}
