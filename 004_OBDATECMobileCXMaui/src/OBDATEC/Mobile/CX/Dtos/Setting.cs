namespace OBDATEC.Mobile.CX.Dtos;

public class Setting
{
    public string Slug { get; set; }
    public string Value { get; set; }
}
