namespace OBDATEC.Mobile.CX.Dtos;

public enum PlatformType
{
    Android
}
