/*
 * Lists three load types; UploadOnDemand is value zero and so the default.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum GiftCardLoadType
{
    UploadOnDemand,
    AutomaticReload,
    CashOnly
}
