namespace OBDATEC.Mobile.CX.Dtos;

public class PhysicalCouponSettings
{
    public string BarcodeValidationRegularExpression { get; set; }

    // Used when the settings can't be fetched: no pattern, so every scanned code is sent.
    public static PhysicalCouponSettings DefaultSettings => new PhysicalCouponSettings();
}
