namespace OBDATEC.Mobile.CX.Dtos;

public class OrderStatusImage
{
    public string Name { get; set; }
    public string ImageUrl { get; set; }
}
