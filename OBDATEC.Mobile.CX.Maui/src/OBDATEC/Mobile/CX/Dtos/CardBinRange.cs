namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The card numbers whose first digits lie between Start and End (compared on the same number of
/// digits) belong to Brand and have Length digits.
/// </summary>
public class CardBinRange
{
    public string Start { get; set; }
    public string End { get; set; }
    public int Length { get; set; }
    public CardBrand Brand { get; set; }
}
