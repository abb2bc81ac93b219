namespace OBDATEC.Mobile.CX.Maui.Tracking.Traceables
{
    /// <summary>
    /// The user actions events are told by.
    /// </summary>
    public enum Action
    {
        Share,
        StartOrder
    }
}
