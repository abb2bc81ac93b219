namespace OBDATEC.Mobile.CX.Dtos;

public class MobileImage
{
    public string Name { get; set; }
    public string ImageUrl { get; set; }
}
