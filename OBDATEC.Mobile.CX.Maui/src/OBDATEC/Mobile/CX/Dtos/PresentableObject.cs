namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// What every menu object shows: its id, names, texts and image, and its place in a list.
/// </summary>
public class PresentableObject
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Slug { get; set; }
    public string Description { get; set; }
    public string DisplayText { get; set; }
    public string SubTitle { get; set; }
    public string ImageUrl { get; set; }
    public int SortIndex { get; set; }
}
