namespace OBDATEC.Mobile.CX.Dtos;

public class RewardRefundRequest
{
    public string ItemId { get; set; }
}
