namespace OBDATEC.Mobile.CX.Dtos;

public class PhysicalCouponSettings
{
    public string BarcodeValidationRegularExpression { get; set; }

    // Used when the settings can't be fetched: any barcode of digits.
    public static PhysicalCouponSettings DefaultSettings => new PhysicalCouponSettings { BarcodeValidationRegularExpression = "^[0-9]+$" };
}
