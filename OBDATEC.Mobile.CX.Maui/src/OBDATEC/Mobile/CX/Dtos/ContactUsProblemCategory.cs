namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A problem the customer can tick on the feedback form; IsSelected is bound to its check box.
/// </summary>
public partial class ContactUsProblemCategory : ObservableObject
{
    [ObservableProperty]
    private bool isSelected;

    public string Value { get; set; }
    public bool RequiresOnlineOrdering { get; set; }
}
