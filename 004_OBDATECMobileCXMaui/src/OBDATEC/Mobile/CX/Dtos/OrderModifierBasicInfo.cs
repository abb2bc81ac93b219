namespace OBDATEC.Mobile.CX.Dtos;

public class OrderModifierBasicInfo
{
    public int Id { get; set; }
    public string Name { get; set; }
}
