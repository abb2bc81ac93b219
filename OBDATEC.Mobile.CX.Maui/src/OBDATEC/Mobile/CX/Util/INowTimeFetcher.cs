using System;

namespace OBDATEC.Mobile.CX.Util
{
    /// <summary>
    /// The current time, local and UTC, from one place.
    /// </summary>
    public interface INowTimeFetcher
    {
        DateTime Now { get; }

        DateTime UtcNow { get; }
    }
}
