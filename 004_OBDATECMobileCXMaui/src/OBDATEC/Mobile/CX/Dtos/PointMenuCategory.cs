namespace OBDATEC.Mobile.CX.Dtos;

public class PointMenuCategory
{
    public List<PointMenuItem> Items { get; set; }
}
